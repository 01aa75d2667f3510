/*
 * Shows the stored PEPPOL API key, secret and id in text boxes when the dialog loads. Activate
 * validates edited values and saves them. Deactivate deletes the current company's stored row.
 * Both buttons update shared flags on CurrentAccess and close the form only when they succeed.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
using System.Web.Script.Serialization;

namespace JALRABEX.WinApp.frmUI
{
    public class frmPeppolApi : ccForm
    {
        private ccButton btnSave;
        private Label lblSecret;
        private TextBox txtSecret;
        private Label lblKey;
        private TextBox txtKey;
        private ccButton btnCancel;
        private ccButton btnClear;
        private Label lblId;
        private TextBox txtId;
        /// <summary>
        /// Created hidden in InitializeComponent, so users can't change it; its state comes from
        /// the loaded setting and goes back into the saved one.
        /// </summary>
        private ccCheckBox chkC5;
        private System.ComponentModel.IContainer components = null;

        public frmPeppolApi()
        {
            InitializeComponent();
        }

        private void frmPeppolApi_Load(object sender, EventArgs e)
        {
            JALRABEXPeppolSetting setting = new JALRABEXPeppolSetting();
            setting.Load();

            this.txtSecret.Text = setting.ApiSecret;
            this.txtKey.Text = setting.ApiKey;
            this.txtId.Text = setting.PeppolId;
            this.chkC5.Checked = setting.PeppolC5;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Values are compared after trimming, so whitespace-only input counts as blank;
                // the same trimmed strings are what get stored below.
                if (this.txtKey.Text.Trim() == "" || this.txtSecret.Text.Trim() == "" || this.txtId.Text.Trim() == "")
                {
                    JALRABEXMessageBox.Show("API Key / API Secret / PEPPOL Id cannot be blank.", "Peppol Setting");
                    return;
                }

                JALRABEXPeppolSetting setting = new JALRABEXPeppolSetting();
                setting.ApiKey = this.txtKey.Text.Trim();
                setting.ApiSecret = this.txtSecret.Text.Trim();
                setting.PeppolId = this.txtId.Text.Trim();
                setting.PeppolC5 = this.chkC5.Checked;

                // Valid runs before Save, so values it rejects are never written and both
                // CurrentAccess flags keep their previous state.
                if (!setting.Valid())
                {
                    JALRABEXMessageBox.Show("Activation Unsccessful. Peppol ID / API Key / API Secret does not match.", "Peppol Setting");
                    return;
                }

                setting.Save();
                // The flags are set only after Save returns, so a failing Save jumps to the catch
                // and leaves them unchanged.
                CurrentAccess.isPeppolReady = true;
                CurrentAccess.isC5Ready = setting.PeppolC5;
                this.Close();
            }
            catch (Exception ex)
            {
                // Any exception from validating or saving is shown, and the form stays open for
                // another try.
                JALRABEXMessageBox.Show(ex.Message, "PEPPOL API Setting");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            string sqlTable = "SELECT * FROM sys.tables where name = 'jalrabexPeppolSetting' AND schema_id IN (SELECT SCHEMA_ID())";
            DataTable dtTable = JALRABEXUtility.getDataTable(sqlTable, false);
            // If the table is absent from the current schema there is nothing to delete; the form
            // stays open and flags are untouched.
            if (dtTable.Rows.Count == 0)
                return;

            // Doubling single quotes keeps the code a valid SQL string literal. A null code
            // becomes an empty string, so only rows with an empty code match.
            string sCompanyCode = (CurrentAccess.sCompanyCode ?? "").Replace("'", "''");
            JALRABEXUtility.executeSqlQuery("DELETE FROM [jalrabexPeppolSetting] WHERE sCompanyCode = '" + sCompanyCode + "'");
            CurrentAccess.isPeppolReady = false;
            this.Close();
        }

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
            this.btnSave = new JALRABEX.Utility.ccButton();
            this.lblSecret = new System.Windows.Forms.Label();
            this.txtSecret = new System.Windows.Forms.TextBox();
            this.lblKey = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.btnCancel = new JALRABEX.Utility.ccButton();
            this.btnClear = new JALRABEX.Utility.ccButton();
            this.lblId = new System.Windows.Forms.Label();
            this.txtId = new System.Windows.Forms.TextBox();
            this.chkC5 = new JALRABEX.Utility.ccCheckBox();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.ImageDisabled = null;
            this.btnSave.ImageMouseEnter = null;
            this.btnSave.ImageMouseLeave = null;
            this.btnSave.Location = new System.Drawing.Point(20, 200);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Activate";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblSecret
            // 
            this.lblSecret.Location = new System.Drawing.Point(20, 65);
            this.lblSecret.Name = "lblSecret";
            this.lblSecret.Size = new System.Drawing.Size(98, 20);
            this.lblSecret.TabIndex = 2;
            this.lblSecret.Text = "API Secret :";
            this.lblSecret.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSecret
            // 
            this.txtSecret.Location = new System.Drawing.Point(20, 90);
            this.txtSecret.Name = "txtSecret";
            this.txtSecret.Size = new System.Drawing.Size(400, 20);
            this.txtSecret.TabIndex = 3;
            // 
            // lblKey
            // 
            this.lblKey.Location = new System.Drawing.Point(20, 10);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new System.Drawing.Size(98, 20);
            this.lblKey.TabIndex = 0;
            this.lblKey.Text = "API Key :";
            this.lblKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtKey
            // 
            this.txtKey.Location = new System.Drawing.Point(20, 35);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(400, 20);
            this.txtKey.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.ImageDisabled = null;
            this.btnCancel.ImageMouseEnter = null;
            this.btnCancel.ImageMouseLeave = null;
            this.btnCancel.Location = new System.Drawing.Point(345, 200);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnClear
            // 
            this.btnClear.ImageDisabled = null;
            this.btnClear.ImageMouseEnter = null;
            this.btnClear.ImageMouseLeave = null;
            this.btnClear.Location = new System.Drawing.Point(180, 200);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 6;
            this.btnClear.Text = "Deactivate";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblId
            // 
            this.lblId.Location = new System.Drawing.Point(20, 120);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(98, 20);
            this.lblId.TabIndex = 7;
            this.lblId.Text = "PEPPOL ID :";
            this.lblId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtId
            // 
            this.txtId.Location = new System.Drawing.Point(20, 145);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(400, 20);
            this.txtId.TabIndex = 8;
            // 
            // chkC5
            // 
            this.chkC5.AutoSize = true;
            this.chkC5.Location = new System.Drawing.Point(20, 175);
            this.chkC5.Name = "chkC5";
            this.chkC5.Size = new System.Drawing.Size(39, 17);
            this.chkC5.TabIndex = 9;
            this.chkC5.Text = "C5";
            this.chkC5.UseVisualStyleBackColor = true;
            this.chkC5.Visible = false;
            // 
            // frmPeppolApi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(441, 236);
            this.Controls.Add(this.chkC5);
            this.Controls.Add(this.txtId);
            this.Controls.Add(this.lblId);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.lblKey);
            this.Controls.Add(this.txtSecret);
            this.Controls.Add(this.lblSecret);
            this.Controls.Add(this.btnSave);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(457, 275);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(457, 275);
            this.Name = "frmPeppolApi";
            this.Text = "PEPPOL API Setting";
            this.Load += new System.EventHandler(this.frmPeppolApi_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
