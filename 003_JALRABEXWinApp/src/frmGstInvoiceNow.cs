/*
 * Shows the company's GST InvoiceNow enrolment details and switches that enrolment on or off. On
 * load it looks for row 1 of jalrabexC5Status in state 'Activate'. With no such row it fills
 * company, UEN, Peppol id and serial from the session and the Peppol settings, otherwise it
 * restores every field from the JSON saved in that row. The Activate button calls the remote
 * service with the API key and secret from the Peppol settings, then writes the new state back to
 * row 1. When activating, it also saves the entered fields as JSON.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using JALRABEX.Utility;

namespace JALRABEX.WinApp
{
    public class frmGstInvoiceNow : ccForm
    {
        private Label lblCompany;
        private Label lblSerial;
        private Label lblUen;
        private Label lblDesignation;
        private ccComboBox cboDesignation;
        private Label lblEmail;
        private ccTextBox txtEmail;
        private Label lblPeppol;
        private ccTextBox txtCompany;
        private ccTextBox txtUen;
        private ccTextBox txtPeppol;
        private ccTextBox txtSerial;
        private Label lblCName;
        private ccTextBox txtCName;
        private Label lblCNumber;
        private ccTextBox txtCNumber;
        private Label lblAcknowledgment;
        private ccButton btnCancel;
        private ccButton btnActivate;

        /// <summary>
        /// Loaded only when no active row exists; the click handler builds and loads its own
        /// instance instead.
        /// </summary>
        JALRABEXPeppolSetting ps = new JALRABEXPeppolSetting();
        /// <summary>
        /// Copy of CurrentAccess.isC5Ready taken at load, so the button's action matches the
        /// caption and text chosen there.
        /// </summary>
        private bool isActivated = false;
        private System.ComponentModel.IContainer components = null;

        public frmGstInvoiceNow()
        {
            InitializeComponent();
        }

        private void frmGstInvoiceNow_Load(object sender, EventArgs e)
        {

            // A row in state 'Deactivate' does not match here, so after a deactivation its saved
            // details are ignored and the fields come from the session again.
            var selectQuery = "SELECT * FROM [jalrabexC5Status] WHERE isC5Status_id = 1 AND sC5State = 'Activate'";
            var dtb = JALRABEXUtility.getDataTable(selectQuery, false);

            // Value and display text are equal, so a designation saved as the combo's text can be
            // matched against these items on reload.
            cboDesignation.Items.Add(new JALRABEXListItemString("Director", "Director"));
            cboDesignation.Items.Add(new JALRABEXListItemString("Finance", "Finance"));
            cboDesignation.Items.Add(new JALRABEXListItemString("Accountant", "Accountant"));


            if (dtb.Rows.Count == 0)
            {
                txtCompany.Text = CurrentAccess.sCompanyName;
                txtCompany.ReadOnly = true;
                txtUen.Text = CurrentAccess.sCompanyRegNum;
                txtUen.ReadOnly = true;

                ps.Load();
                txtPeppol.Text = ps.PeppolId;
                txtPeppol.ReadOnly = true;

                SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder(CurrentAccess.cnPublic.ConnectionString);
                // The serial is the database login up to the first '@', e.g. "abc@host" gives
                // "abc"; a login without '@' is used whole.
                var uid = sb.UserID.Split('@');
                txtSerial.Text = uid[0];
                txtSerial.ReadOnly = true;
            }
            else
            {
                // Expects sC5StatusInfo to hold GstInvoiceNowInfo JSON, as written by the
                // activation branch of btnActivate_Click.
                var adto = Newtonsoft.Json.JsonConvert.DeserializeObject<GstInvoiceNowInfo>(dtb.Rows[0]["sC5StatusInfo"].ToString());
                txtEmail.Text = adto.email;
                txtCompany.Text = adto.company;
                txtCompany.ReadOnly = true;
                txtUen.Text = adto.uen;
                txtUen.ReadOnly = true;
                txtPeppol.Text = adto.peppolid;
                txtPeppol.ReadOnly = true;
                txtSerial.Text = adto.serial;
                txtSerial.ReadOnly = true;
                txtCName.Text = adto.contactname;
                txtCNumber.Text = adto.contactnumber;
                cboDesignation.SelectedText = adto.designation;
            }

            isActivated = CurrentAccess.isC5Ready;
            if (CurrentAccess.isC5Ready)
            {
                this.Text = "GST InvoiveNow Deactivation";
                btnActivate.Text = "Deactivate";
                lblAcknowledgment.Text = "I would like to cancel the transmission of my invoice data to IRAS via the NorsaVex Sales & Accounting Management System (SAM), " +
                    "in accordance with the guidelines set out in the GST InvoiceNow Requirement.";
            }
            else
            {
                btnActivate.Text = "Activate";
            }
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            JALRABEXPeppolSetting ps = new JALRABEXPeppolSetting();
            ps.Load();
            NorsaVexDatapost od = new NorsaVexDatapost(ps.ApiKey, ps.ApiSecret);
            // A token is fetched before either service call below.
            od.GetToken();

            if (isActivated)
            {
                // The Peppol id sent comes from the settings, not from txtPeppol.
                od.SetC5Activation("D", ps.PeppolId, txtEmail.Text, txtCName.Text);
                var deactivationAsuccess = true;
                if (deactivationAsuccess)
                {
                    // Only the state changes here; the stored JSON stays in the row.
                    var updateQuery = "UPDATE [jalrabexC5Status] SET sC5State = 'Deactivate' WHERE isC5Status_id = 1";
                    JALRABEXUtility.executeSqlQuery(updateQuery);
                }
            }
            else
            {
                // The GST check runs before the activation request is sent.
                od.CheckGST();
                od.SetC5Activation("A", ps.PeppolId, txtEmail.Text, txtCName.Text);

                var adto = new GstInvoiceNowInfo()
                {
                    email = txtEmail.Text,
                    company = txtCompany.Text,
                    uen = txtUen.Text,
                    peppolid = txtPeppol.Text,
                    serial = txtSerial.Text,
                    contactname = txtCName.Text,
                    contactnumber = txtCNumber.Text,
                    designation = cboDesignation.Text
                };

                string json = Newtonsoft.Json.JsonConvert.SerializeObject(adto);

                var activationASuccess = true;
                if (activationASuccess)
                {
                    // Single quotes are doubled so the JSON stays one SQL string literal. If no
                    // row with id 1 exists, the UPDATE changes nothing.
                    var updateQuery = "UPDATE [jalrabexC5Status] SET sC5State = 'Activate', sC5StatusInfo = '" + json.Replace("'", "''") + "' WHERE isC5Status_id = 1";
                    JALRABEXUtility.executeSqlQuery(updateQuery);
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Field names are the JSON keys written on activation and read on load. Renaming one
        /// leaves that field empty when rows saved earlier are read back.
        /// </summary>
        public class GstInvoiceNowInfo
        {
            public string email;
            public string company;
            public string uen;
            public string peppolid;
            public string serial;
            public string contactname;
            public string contactnumber;
            public string designation;
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// The window title and Activate caption set here are defaults; load replaces them when the
        /// company is already enrolled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGstInvoiceNow));
            this.lblCompany = new System.Windows.Forms.Label();
            this.lblSerial = new System.Windows.Forms.Label();
            this.lblUen = new System.Windows.Forms.Label();
            this.lblDesignation = new System.Windows.Forms.Label();
            this.cboDesignation = new JALRABEX.Utility.ccComboBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new JALRABEX.Utility.ccTextBox();
            this.lblPeppol = new System.Windows.Forms.Label();
            this.txtCompany = new JALRABEX.Utility.ccTextBox();
            this.txtUen = new JALRABEX.Utility.ccTextBox();
            this.txtPeppol = new JALRABEX.Utility.ccTextBox();
            this.txtSerial = new JALRABEX.Utility.ccTextBox();
            this.lblCName = new System.Windows.Forms.Label();
            this.txtCName = new JALRABEX.Utility.ccTextBox();
            this.lblCNumber = new System.Windows.Forms.Label();
            this.txtCNumber = new JALRABEX.Utility.ccTextBox();
            this.lblAcknowledgment = new System.Windows.Forms.Label();
            this.btnCancel = new JALRABEX.Utility.ccButton();
            this.btnActivate = new JALRABEX.Utility.ccButton();
            this.SuspendLayout();
            // 
            // lblCompany
            // 
            this.lblCompany.BackColor = System.Drawing.Color.Transparent;
            this.lblCompany.Location = new System.Drawing.Point(10, 40);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(110, 30);
            this.lblCompany.TabIndex = 4;
            this.lblCompany.Text = "Company :";
            this.lblCompany.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSerial
            // 
            this.lblSerial.BackColor = System.Drawing.Color.Transparent;
            this.lblSerial.Location = new System.Drawing.Point(10, 130);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Size = new System.Drawing.Size(110, 30);
            this.lblSerial.TabIndex = 2;
            this.lblSerial.Text = "Serial Number :";
            this.lblSerial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUen
            // 
            this.lblUen.BackColor = System.Drawing.Color.Transparent;
            this.lblUen.Location = new System.Drawing.Point(10, 70);
            this.lblUen.Name = "lblUen";
            this.lblUen.Size = new System.Drawing.Size(110, 30);
            this.lblUen.TabIndex = 6;
            this.lblUen.Text = "UEN :";
            this.lblUen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDesignation
            // 
            this.lblDesignation.BackColor = System.Drawing.Color.Transparent;
            this.lblDesignation.Location = new System.Drawing.Point(10, 220);
            this.lblDesignation.Name = "lblDesignation";
            this.lblDesignation.Size = new System.Drawing.Size(110, 30);
            this.lblDesignation.TabIndex = 17;
            this.lblDesignation.Text = "Designation :";
            this.lblDesignation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboDesignation
            // 
            this.cboDesignation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboDesignation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboDesignation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDesignation.FormattingEnabled = true;
            this.cboDesignation.Location = new System.Drawing.Point(125, 224);
            this.cboDesignation.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cboDesignation.Name = "cboDesignation";
            this.cboDesignation.Size = new System.Drawing.Size(400, 24);
            this.cboDesignation.TabIndex = 18;
            // 
            // lblEmail
            // 
            this.lblEmail.BackColor = System.Drawing.Color.Transparent;
            this.lblEmail.Location = new System.Drawing.Point(10, 10);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(110, 30);
            this.lblEmail.TabIndex = 0;
            this.lblEmail.Text = "Email :";
            this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtEmail
            // 
            this.txtEmail.AcceptsReturn = true;
            this.txtEmail.AcceptsTab = true;
            this.txtEmail.Location = new System.Drawing.Point(125, 14);
            this.txtEmail.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txtEmail.MaxLength = 200;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(400, 23);
            this.txtEmail.TabIndex = 1;
            this.txtEmail.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtEmail.TextForeColor = System.Drawing.Color.Empty;
            this.txtEmail.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtEmail.WaterMarkText = "";
            // 
            // lblPeppol
            // 
            this.lblPeppol.BackColor = System.Drawing.Color.Transparent;
            this.lblPeppol.Location = new System.Drawing.Point(10, 100);
            this.lblPeppol.Name = "lblPeppol";
            this.lblPeppol.Size = new System.Drawing.Size(110, 30);
            this.lblPeppol.TabIndex = 9;
            this.lblPeppol.Text = "PEPPOL Id :";
            this.lblPeppol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCompany
            // 
            this.txtCompany.AcceptsReturn = true;
            this.txtCompany.AcceptsTab = true;
            this.txtCompany.Location = new System.Drawing.Point(125, 44);
            this.txtCompany.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txtCompany.MaxLength = 200;
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(400, 23);
            this.txtCompany.TabIndex = 27;
            this.txtCompany.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtCompany.TextForeColor = System.Drawing.Color.Empty;
            this.txtCompany.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCompany.WaterMarkText = "";
            // 
            // txtUen
            // 
            this.txtUen.AcceptsReturn = true;
            this.txtUen.AcceptsTab = true;
            this.txtUen.Location = new System.Drawing.Point(125, 74);
            this.txtUen.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txtUen.MaxLength = 200;
            this.txtUen.Name = "txtUen";
            this.txtUen.Size = new System.Drawing.Size(400, 23);
            this.txtUen.TabIndex = 28;
            this.txtUen.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtUen.TextForeColor = System.Drawing.Color.Empty;
            this.txtUen.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtUen.WaterMarkText = "";
            // 
            // txtPeppol
            // 
            this.txtPeppol.AcceptsReturn = true;
            this.txtPeppol.AcceptsTab = true;
            this.txtPeppol.Location = new System.Drawing.Point(125, 104);
            this.txtPeppol.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txtPeppol.MaxLength = 200;
            this.txtPeppol.Name = "txtPeppol";
            this.txtPeppol.Size = new System.Drawing.Size(400, 23);
            this.txtPeppol.TabIndex = 29;
            this.txtPeppol.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtPeppol.TextForeColor = System.Drawing.Color.Empty;
            this.txtPeppol.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtPeppol.WaterMarkText = "";
            // 
            // txtSerial
            // 
            this.txtSerial.AcceptsReturn = true;
            this.txtSerial.AcceptsTab = true;
            this.txtSerial.Location = new System.Drawing.Point(126, 134);
            this.txtSerial.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txtSerial.MaxLength = 200;
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.Size = new System.Drawing.Size(400, 23);
            this.txtSerial.TabIndex = 30;
            this.txtSerial.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtSerial.TextForeColor = System.Drawing.Color.Empty;
            this.txtSerial.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtSerial.WaterMarkText = "";
            // 
            // lblCName
            // 
            this.lblCName.BackColor = System.Drawing.Color.Transparent;
            this.lblCName.Location = new System.Drawing.Point(10, 160);
            this.lblCName.Name = "lblCName";
            this.lblCName.Size = new System.Drawing.Size(110, 30);
            this.lblCName.TabIndex = 31;
            this.lblCName.Text = "Contact Name :";
            this.lblCName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCName
            // 
            this.txtCName.AcceptsReturn = true;
            this.txtCName.AcceptsTab = true;
            this.txtCName.Location = new System.Drawing.Point(125, 164);
            this.txtCName.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txtCName.MaxLength = 200;
            this.txtCName.Name = "txtCName";
            this.txtCName.Size = new System.Drawing.Size(400, 23);
            this.txtCName.TabIndex = 32;
            this.txtCName.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtCName.TextForeColor = System.Drawing.Color.Empty;
            this.txtCName.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCName.WaterMarkText = "";
            // 
            // lblCNumber
            // 
            this.lblCNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblCNumber.Location = new System.Drawing.Point(10, 190);
            this.lblCNumber.Name = "lblCNumber";
            this.lblCNumber.Size = new System.Drawing.Size(110, 30);
            this.lblCNumber.TabIndex = 33;
            this.lblCNumber.Text = "Contact Number :";
            this.lblCNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCNumber
            // 
            this.txtCNumber.AcceptsReturn = true;
            this.txtCNumber.AcceptsTab = true;
            this.txtCNumber.Location = new System.Drawing.Point(125, 194);
            this.txtCNumber.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txtCNumber.MaxLength = 200;
            this.txtCNumber.Name = "txtCNumber";
            this.txtCNumber.Size = new System.Drawing.Size(400, 23);
            this.txtCNumber.TabIndex = 34;
            this.txtCNumber.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtCNumber.TextForeColor = System.Drawing.Color.Empty;
            this.txtCNumber.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCNumber.WaterMarkText = "";
            // 
            // lblAcknowledgment
            // 
            this.lblAcknowledgment.BackColor = System.Drawing.Color.Transparent;
            this.lblAcknowledgment.Location = new System.Drawing.Point(12, 265);
            this.lblAcknowledgment.Name = "lblAcknowledgment";
            this.lblAcknowledgment.Size = new System.Drawing.Size(660, 210);
            this.lblAcknowledgment.TabIndex = 35;
            this.lblAcknowledgment.Text = resources.GetString("lblAcknowledgment.Text");
            // 
            // btnCancel
            // 
            this.btnCancel.ImageDisabled = "";
            this.btnCancel.ImageMouseEnter = "";
            this.btnCancel.ImageMouseLeave = "";
            this.btnCancel.Location = new System.Drawing.Point(420, 500);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 40);
            this.btnCancel.TabIndex = 37;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnActivate
            // 
            this.btnActivate.ImageDisabled = "";
            this.btnActivate.ImageMouseEnter = "";
            this.btnActivate.ImageMouseLeave = "";
            this.btnActivate.Location = new System.Drawing.Point(220, 500);
            this.btnActivate.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(80, 40);
            this.btnActivate.TabIndex = 36;
            this.btnActivate.Text = "Activate";
            this.btnActivate.UseVisualStyleBackColor = true;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // frmGstInvoiceNow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 561);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.lblAcknowledgment);
            this.Controls.Add(this.txtCNumber);
            this.Controls.Add(this.lblCNumber);
            this.Controls.Add(this.txtCName);
            this.Controls.Add(this.lblCName);
            this.Controls.Add(this.txtSerial);
            this.Controls.Add(this.txtPeppol);
            this.Controls.Add(this.txtUen);
            this.Controls.Add(this.txtCompany);
            this.Controls.Add(this.lblPeppol);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.cboDesignation);
            this.Controls.Add(this.lblDesignation);
            this.Controls.Add(this.lblUen);
            this.Controls.Add(this.lblSerial);
            this.Controls.Add(this.lblCompany);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmGstInvoiceNow";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GST InvoiveNow Activation";
            this.Load += new System.EventHandler(this.frmGstInvoiceNow_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
