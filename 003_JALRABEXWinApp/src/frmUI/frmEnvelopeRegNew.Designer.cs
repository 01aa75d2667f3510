namespace JALRABEX.WinApp.frmUI
{
    partial class frmEnvelopeRegNew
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnPrint = new JALRABEX.Utility.ccButton();
            this.contxMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new JALRABEX.Utility.ccTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cboFont = new JALRABEX.Utility.ccComboBox();
            this.lblFont = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.pEnvelope = new System.Windows.Forms.Panel();
            this.pAddrR = new JALRABEX.Utility.csPanel();
            this.pAddr = new JALRABEX.Utility.csPanel();
            this.pgProperty = new System.Windows.Forms.PropertyGrid();
            this.tpgDetail.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.pEnvelope.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.splitContainer2);
            this.tpgDetail.Controls.Add(this.label10);
            this.tpgDetail.Controls.Add(this.label1);
            this.tpgDetail.Controls.Add(this.lblFont);
            this.tpgDetail.Controls.Add(this.cboFont);
            this.tpgDetail.Controls.Add(this.label11);
            this.tpgDetail.Controls.Add(this.txtCode);
            this.tpgDetail.Controls.Add(this.lblCode);
            this.tpgDetail.Controls.Add(this.btnPrint);
            this.tpgDetail.Controls.Add(this.ucAuditInfo);
            this.tpgDetail.Controls.SetChildIndex(this.ucAuditInfo, 0);
            this.tpgDetail.Controls.SetChildIndex(this.btnPrint, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblCode, 0);
            this.tpgDetail.Controls.SetChildIndex(this.txtCode, 0);
            this.tpgDetail.Controls.SetChildIndex(this.label11, 0);
            this.tpgDetail.Controls.SetChildIndex(this.cboFont, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblFont, 0);
            this.tpgDetail.Controls.SetChildIndex(this.label1, 0);
            this.tpgDetail.Controls.SetChildIndex(this.label10, 0);
            this.tpgDetail.Controls.SetChildIndex(this.splitContainer2, 0);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrint.ImageDisabled = "";
            this.btnPrint.ImageMouseEnter = "PrintRO";
            this.btnPrint.ImageMouseLeave = "Print";
            this.btnPrint.Location = new System.Drawing.Point(725, 574);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(80, 80);
            this.btnPrint.TabIndex = 12;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // contxMenu
            // 
            this.contxMenu.Name = "contxMenu";
            this.contxMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(665, 10);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 100);
            this.ucAuditInfo.TabIndex = 13;
            this.ucAuditInfo.TabStop = false;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(15, 10);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(80, 23);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "Code *";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCode
            // 
            this.txtCode.AcceptsTab = true;
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(100, 10);
            this.txtCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCode.MaxLength = 10;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(165, 23);
            this.txtCode.TabIndex = 1;
            this.txtCode.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(300, 30);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(175, 70);
            this.label11.TabIndex = 16;
            this.label11.Text = "[Name] = Contact Name\r\n[Address1] = Address 1\r\n[Address2] = Address 2\r\n[Address3] = Address 3";
            // 
            // cboFont
            // 
            this.cboFont.FormattingEnabled = true;
            this.cboFont.Location = new System.Drawing.Point(100, 50);
            this.cboFont.Name = "cboFont";
            this.cboFont.Size = new System.Drawing.Size(165, 24);
            this.cboFont.TabIndex = 1007;
            // 
            // lblFont
            // 
            this.lblFont.Location = new System.Drawing.Point(15, 50);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(80, 23);
            this.lblFont.TabIndex = 1008;
            this.lblFont.Text = "Font";
            this.lblFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(460, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(175, 70);
            this.label1.TabIndex = 1009;
            this.label1.Text = "[Attn] = Attention\r\n[Tel] = Telephone Contact\r\n[Fax] = Fax\r\n[Email] = Email Address";
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(300, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 23);
            this.label10.TabIndex = 1010;
            this.label10.Text = "Code:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Location = new System.Drawing.Point(5, 115);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.AutoScroll = true;
            this.splitContainer2.Panel1.BackColor = System.Drawing.Color.Silver;
            this.splitContainer2.Panel1.Controls.Add(this.pEnvelope);
            this.splitContainer2.Panel1.Click += new System.EventHandler(this.splitContainer2_Panel1_Click);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.pgProperty);
            this.splitContainer2.Size = new System.Drawing.Size(971, 437);
            this.splitContainer2.SplitterDistance = 771;
            this.splitContainer2.TabIndex = 1011;
            // 
            // pEnvelope
            // 
            this.pEnvelope.BackColor = System.Drawing.Color.White;
            this.pEnvelope.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pEnvelope.Controls.Add(this.pAddrR);
            this.pEnvelope.Controls.Add(this.pAddr);
            this.pEnvelope.Location = new System.Drawing.Point(0, 0);
            this.pEnvelope.Name = "pEnvelope";
            this.pEnvelope.Size = new System.Drawing.Size(546, 269);
            this.pEnvelope.TabIndex = 0;
            this.pEnvelope.Click += new System.EventHandler(this.pEnvelope_Click);
            // 
            // pAddrR
            // 
            this.pAddrR.BackColor = System.Drawing.Color.White;
            this.pAddrR.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pAddrR.Location = new System.Drawing.Point(10, 110);
            this.pAddrR.Margin = new System.Windows.Forms.Padding(0);
            this.pAddrR.Name = "pAddrR";
            this.pAddrR.Selected = false;
            this.pAddrR.Size = new System.Drawing.Size(100, 100);
            this.pAddrR.TabIndex = 1;
            this.pAddrR.TabStop = false;
            this.pAddrR.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pAddrR_MouseDown);
            this.pAddrR.Move += new System.EventHandler(this.pAddrR_Move);
            this.pAddrR.Resize += new System.EventHandler(this.pAddrR_Resize);
            // 
            // pAddr
            // 
            this.pAddr.BackColor = System.Drawing.Color.White;
            this.pAddr.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pAddr.Location = new System.Drawing.Point(10, 10);
            this.pAddr.Margin = new System.Windows.Forms.Padding(0);
            this.pAddr.Name = "pAddr";
            this.pAddr.Selected = false;
            this.pAddr.Size = new System.Drawing.Size(100, 100);
            this.pAddr.TabIndex = 0;
            this.pAddr.TabStop = false;
            this.pAddr.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pAddr_MouseDown);
            this.pAddr.Move += new System.EventHandler(this.pAddr_Move);
            this.pAddr.Resize += new System.EventHandler(this.pAddr_Resize);
            // 
            // pgProperty
            // 
            this.pgProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgProperty.Location = new System.Drawing.Point(0, 0);
            this.pgProperty.Name = "pgProperty";
            this.pgProperty.Size = new System.Drawing.Size(196, 437);
            this.pgProperty.TabIndex = 0;
            this.pgProperty.TabStop = false;
            this.pgProperty.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pgProperty_PropertyValueChanged);
            // 
            // frmEnvelopeRegNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmEnvelopeRegNew";
            this.Text = "Envelope";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.tpgDetail.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.pEnvelope.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private JALRABEX.Utility.ccButton btnPrint;
        private System.Windows.Forms.ContextMenuStrip contxMenu;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblFont;
        private JALRABEX.Utility.ccComboBox cboFont;
        private System.Windows.Forms.Label label11;
        private JALRABEX.Utility.ccTextBox txtCode;
        private System.Windows.Forms.Label lblCode;
        private JALRABEX.Utility.ucAuditInfo ucAuditInfo;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel pEnvelope;
        private System.Windows.Forms.PropertyGrid pgProperty;
        private JALRABEX.Utility.csPanel pAddrR;
        private JALRABEX.Utility.csPanel pAddr;
    }
}
