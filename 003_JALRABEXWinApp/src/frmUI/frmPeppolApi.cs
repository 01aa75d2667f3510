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
            // The C5 box is hidden, but its value is still loaded here and saved on activation.
            this.chkC5.Checked = setting.PeppolC5;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // All three fields must be non-blank after trimming. Otherwise no validation call
                // is made and nothing is saved.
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

                // Credentials are checked before Save, so a mismatch stores nothing and leaves the
                // ready flags unchanged.
                if (!setting.Valid())
                {
                    JALRABEXMessageBox.Show("Activation Unsccessful. Peppol ID / API Key / API Secret does not match.", "Peppol Setting");
                    return;
                }

                setting.Save();
                // The ready flags are set only after a successful save, and the form closes only
                // on that path.
                CurrentAccess.isPeppolReady = true;
                CurrentAccess.isC5Ready = setting.PeppolC5;
                this.Close();
            }
            catch (Exception ex)
            {
                // An exception from Valid or Save keeps the form open. The flags stay as they were
                // because they are set after both calls.
                JALRABEXMessageBox.Show(ex.Message, "PEPPOL API Setting");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // The delete runs only if the settings table exists in the current default schema. If
            // it does not, the method returns without closing and without clearing isPeppolReady.
            string sqlTable = "SELECT * FROM sys.tables where name = 'jalrabexPeppolSetting' AND schema_id IN (SELECT SCHEMA_ID())";
            DataTable dtTable = JALRABEXUtility.getDataTable(sqlTable, false);
            if (dtTable.Rows.Count == 0)
                return;

            // A null company code becomes empty, and single quotes are doubled to keep the value
            // inside the SQL literal. For example, A'B becomes A''B.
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

    public class frmEmailCredit : ccForm
    {
        private ccButton btnUpdateRecur;
        private ccButton btnCancel;
        private Label lblRecur;
        private TextBox txtRecur;
        private ccButton btnUpdateUsage;
        private ccComboBox cboPeriod;
        private Label blbCredit;
        private Label lblAddon;
        private Label lblUsed;
        private TextBox txtCredit;
        private TextBox txtAddon;
        private TextBox txtUsed;
        private System.ComponentModel.IContainer components = null;

        public frmEmailCredit()
        {
            InitializeComponent();
        }

        private void frmEmailCredit_Load(object sender, EventArgs e)
        {
            string sqlRecur = "SELECT * FROM [jalrabexRecurCredit] WHERE sCreditName = 'Email'";
            DataTable dtRecur = JALRABEXUtility.getDataTable(sqlRecur, false);

            int iCredit = 0;
            // If several Email rows exist, the last one read wins. If there are none, the credit
            // shows 0.
            foreach (DataRow dr in dtRecur.Rows)
            {
                iCredit = JALRABEXConvert.ToInt32(dr["iCreditValue"]);
            }

            txtRecur.Text = iCredit.ToString();

            string sqlUsage = "SELECT * FROM [jalrabexEmailUsage] ORDER BY dtUsageDate DESC";
            DataTable dtUsage = JALRABEXUtility.getDataTable(sqlUsage, false);

            foreach (DataRow dr in dtUsage.Rows)
            {
                // Rows arrive newest first. Each item keeps the full date as its value and shows
                // only year/month.
                this.cboPeriod.Items.Add(new JALRABEXListItemString(JALRABEXConvert.ToDateTime(dr["dtUsageDate"]).ToString(), JALRABEXConvert.ToDateTime(dr["dtUsageDate"]).ToString("yyyy/MM")));
            }
        }

        private void btnUpdateRecur_Click(object sender, EventArgs e)
        {
            int iRecur = JALRABEXConvert.ToInt32(this.txtRecur.Text);
            string sqlUpdate = "UPDATE [jalrabexRecurCredit] SET iCreditValue = " + iRecur.ToString() + " WHERE sCreditName = 'Email'";
            JALRABEXUtility.executeSqlQuery(sqlUpdate);
            JALRABEXMessageBox.Show("Recurring Credit Updated");
        }

        private void btnUpdateUsage_Click(object sender, EventArgs e)
        {
            // Each period item holds its month's full date as its value.
            if (this.cboPeriod.SelectedIndex < 0) return;
            DateTime dtUsageDate = JALRABEXConvert.ToDateTime(this.cboPeriod.GetSelectedValueString());
            int iAddon = JALRABEXConvert.ToInt32(this.txtAddon.Text);

            string sqlUpdate = "UPDATE [jalrabexEmailUsage] SET iAddonValue = " + iAddon.ToString() + " WHERE dtUsageDate = @dtUsageDate";
            JALRABEXUtility.executeSqlQuery(sqlUpdate, new[] { new System.Data.SqlClient.SqlParameter("@dtUsageDate", dtUsageDate) });
            JALRABEXMessageBox.Show("Addon Credit Updated");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cboPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iUsageId = -1;

            if (iUsageId < 0)
            {
                // A negative id disables the add-on update and shows zeros for all three amounts.
                this.btnUpdateUsage.Enabled = false;
                this.txtCredit.Text = "0";
                this.txtAddon.Text = "0";
                this.txtUsed.Text = "0";
            }
            else
            {
                this.btnUpdateUsage.Enabled = true;
                string sqlUsage = "SELECT * FROM [jalrabexEmailUsage] WHERE iUsage_id = " + iUsageId.ToString();
                DataTable dtUsage = JALRABEXUtility.getDataTable(sqlUsage, false);
                this.txtCredit.Text = JALRABEXConvert.ToInt32(dtUsage.Rows[0]["iRecurValue"]).ToString();
                this.txtAddon.Text = JALRABEXConvert.ToInt32(dtUsage.Rows[0]["iAddonValue"]).ToString();
                this.txtUsed.Text = JALRABEXConvert.ToInt32(dtUsage.Rows[0]["iUsageValue"]).ToString();
            }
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
            this.btnUpdateRecur = new JALRABEX.Utility.ccButton();
            this.btnCancel = new JALRABEX.Utility.ccButton();
            this.lblRecur = new System.Windows.Forms.Label();
            this.txtRecur = new System.Windows.Forms.TextBox();
            this.btnUpdateUsage = new JALRABEX.Utility.ccButton();
            this.cboPeriod = new JALRABEX.Utility.ccComboBox();
            this.blbCredit = new System.Windows.Forms.Label();
            this.lblAddon = new System.Windows.Forms.Label();
            this.lblUsed = new System.Windows.Forms.Label();
            this.txtCredit = new System.Windows.Forms.TextBox();
            this.txtAddon = new System.Windows.Forms.TextBox();
            this.txtUsed = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnUpdateRecur
            // 
            this.btnUpdateRecur.ImageDisabled = null;
            this.btnUpdateRecur.ImageMouseEnter = null;
            this.btnUpdateRecur.ImageMouseLeave = null;
            this.btnUpdateRecur.Location = new System.Drawing.Point(200, 10);
            this.btnUpdateRecur.Name = "btnUpdateRecur";
            this.btnUpdateRecur.Size = new System.Drawing.Size(60, 23);
            this.btnUpdateRecur.TabIndex = 4;
            this.btnUpdateRecur.Text = "Update";
            this.btnUpdateRecur.UseVisualStyleBackColor = true;
            this.btnUpdateRecur.Click += new System.EventHandler(this.btnUpdateRecur_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ImageDisabled = null;
            this.btnCancel.ImageMouseEnter = null;
            this.btnCancel.ImageMouseLeave = null;
            this.btnCancel.Location = new System.Drawing.Point(300, 140);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblRecur
            // 
            this.lblRecur.Location = new System.Drawing.Point(10, 10);
            this.lblRecur.Name = "lblRecur";
            this.lblRecur.Size = new System.Drawing.Size(90, 20);
            this.lblRecur.TabIndex = 7;
            this.lblRecur.Text = "Recurring Credit :";
            this.lblRecur.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRecur
            // 
            this.txtRecur.Location = new System.Drawing.Point(110, 10);
            this.txtRecur.Name = "txtRecur";
            this.txtRecur.Size = new System.Drawing.Size(80, 20);
            this.txtRecur.TabIndex = 8;
            // 
            // btnUpdateUsage
            // 
            this.btnUpdateUsage.ImageDisabled = null;
            this.btnUpdateUsage.ImageMouseEnter = null;
            this.btnUpdateUsage.ImageMouseLeave = null;
            this.btnUpdateUsage.Location = new System.Drawing.Point(200, 105);
            this.btnUpdateUsage.Name = "btnUpdateUsage";
            this.btnUpdateUsage.Size = new System.Drawing.Size(60, 23);
            this.btnUpdateUsage.TabIndex = 9;
            this.btnUpdateUsage.Text = "Update";
            this.btnUpdateUsage.UseVisualStyleBackColor = true;
            this.btnUpdateUsage.Click += new System.EventHandler(this.btnUpdateUsage_Click);
            // 
            // cboPeriod
            // 
            this.cboPeriod.FormattingEnabled = true;
            this.cboPeriod.Location = new System.Drawing.Point(10, 50);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(100, 21);
            this.cboPeriod.TabIndex = 10;
            this.cboPeriod.SelectedIndexChanged += new System.EventHandler(this.cboPeriod_SelectedIndexChanged);
            // 
            // blbCredit
            // 
            this.blbCredit.Location = new System.Drawing.Point(10, 80);
            this.blbCredit.Name = "blbCredit";
            this.blbCredit.Size = new System.Drawing.Size(80, 20);
            this.blbCredit.TabIndex = 11;
            this.blbCredit.Text = "Credit :";
            this.blbCredit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAddon
            // 
            this.lblAddon.Location = new System.Drawing.Point(10, 105);
            this.lblAddon.Name = "lblAddon";
            this.lblAddon.Size = new System.Drawing.Size(80, 20);
            this.lblAddon.TabIndex = 12;
            this.lblAddon.Text = "Addon Credit :";
            this.lblAddon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUsed
            // 
            this.lblUsed.Location = new System.Drawing.Point(10, 130);
            this.lblUsed.Name = "lblUsed";
            this.lblUsed.Size = new System.Drawing.Size(80, 20);
            this.lblUsed.TabIndex = 13;
            this.lblUsed.Text = "Credit Used :";
            this.lblUsed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCredit
            // 
            this.txtCredit.Location = new System.Drawing.Point(110, 80);
            this.txtCredit.Name = "txtCredit";
            this.txtCredit.ReadOnly = true;
            this.txtCredit.Size = new System.Drawing.Size(80, 20);
            this.txtCredit.TabIndex = 14;
            // 
            // txtAddon
            // 
            this.txtAddon.Location = new System.Drawing.Point(110, 105);
            this.txtAddon.Name = "txtAddon";
            this.txtAddon.Size = new System.Drawing.Size(80, 20);
            this.txtAddon.TabIndex = 15;
            // 
            // txtUsed
            // 
            this.txtUsed.Location = new System.Drawing.Point(110, 130);
            this.txtUsed.Name = "txtUsed";
            this.txtUsed.ReadOnly = true;
            this.txtUsed.Size = new System.Drawing.Size(80, 20);
            this.txtUsed.TabIndex = 16;
            // 
            // frmEmailCredit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 176);
            this.Controls.Add(this.txtUsed);
            this.Controls.Add(this.txtAddon);
            this.Controls.Add(this.txtCredit);
            this.Controls.Add(this.lblUsed);
            this.Controls.Add(this.lblAddon);
            this.Controls.Add(this.blbCredit);
            this.Controls.Add(this.cboPeriod);
            this.Controls.Add(this.btnUpdateUsage);
            this.Controls.Add(this.txtRecur);
            this.Controls.Add(this.lblRecur);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnUpdateRecur);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(400, 215);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 215);
            this.Name = "frmEmailCredit";
            this.Text = "Email Credit Setting";
            this.Load += new System.EventHandler(this.frmEmailCredit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

    /// <summary>
    /// Keeps one usage row per month, keyed by the first day of that month.
    /// </summary>
    public class EmailCredit
    {
        /// <summary>
        /// Adds ivalue to the month's usage. The first call in a month creates the row.
        /// </summary>
        public static void UpdateEmailCreditUsage(DateTime datetime, int ivalue)
        {
            string sqlRecur = "SELECT * FROM [jalrabexRecurCredit] WHERE sCreditName = 'Email'";
            DataTable dtRecur = JALRABEXUtility.getDataTable(sqlRecur, false);

            int iRecurValue = 0;
            foreach (DataRow dr in dtRecur.Rows)
            {
                iRecurValue = JALRABEXConvert.ToInt32(dr["iCreditValue"]);
            }

            // Any day maps to day 1 of its month, so every call within a month hits the same row.
            // For example, the 17th maps to the 1st.
            DateTime dtStart = JALRABEXDate.MonthStart(datetime);
            string sqlUsage = "SELECT * FROM [jalrabexEmailUsage] WHERE dtUsageDate = '" + dtStart.ToString("yyyy-MM-dd") + "'";
            dtRecur = JALRABEXUtility.getDataTable(sqlUsage, false);

            if (dtRecur.Rows.Count == 0)
            {
                // The current recurring credit is copied into the new row with a zero add-on.
                // Later changes to the recurring credit leave existing months unchanged.
                string sqlInsert = "INSERT INTO [jalrabexEmailUsage] (iUsage_id, dtUsageDate, iRecurValue, iAddonValue, iUsageValue) " +
                                    "VALUES (0, '" + dtStart.ToString("yyyy-MM-dd") + "', " + iRecurValue.ToString() + ", 0, " + ivalue.ToString() + ")";
                JALRABEXUtility.executeSqlQuery(sqlInsert);
            }
            else
            {
                // The increment is applied to the stored value in SQL rather than written as a
                // total. A negative ivalue lowers usage.
                JALRABEXUtility.executeSqlQuery("UPDATE [jalrabexEmailUsage] SET iUsageValue = iUsageValue + " + ivalue.ToString() + " WHERE dtUsageDate = '" + dtStart.ToString("yyyy-MM-dd") + "'");
            }
        }
    }
}
