/*
 * Drives a three-tab window that sends general-ledger data and user-account requests through one
 * shared NorsaVexFormCS client, and records each action in a local log table. The Load handler
 * fills the period and role drop-downs and the user list. The upload, add, enable and disable
 * handlers each check their inputs, call the client, write a row through InsertLog, and then show
 * a message. The enable and disable handlers then reload the user list from the client.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JALRABEX.Utility;
using System.Web.Script.Serialization;
using System.Collections.Generic;

namespace JALRABEX.WinApp.frmUI
{
    public class frmFormCS : ccForm
    {
        /// <summary>
        /// The field initializer runs when the form instance is created, so CurrentAccess and the
        /// license data must already be set by then. Every handler uses this one client for its
        /// calls.
        /// </summary>
        NorsaVexFormCS cs = new NorsaVexFormCS(CurrentAccess.sCompanyName, CurrentAccess.sCompanyRegNum, JALRABEXLicenseClient.LicenseData.sProductKey);

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ccButton btnWeb;
        private TabControl tabForm;
        private TabPage tpUpload;
        private ccButton btnUpload;
        private ccComboBox cboPeriod;
        private TabPage tpAdd;
        private ccComboBox cboRole;
        private Label label4;
        private ccButton btnAdd;
        private ccTextBox txtPassword;
        private Label label3;
        private ccTextBox txtEmail;
        private Label label2;
        private ccTextBox txtName;
        private Label lblName;
        private TabPage tpModify;
        private ListBox lstUser;
        private ccButton btnEnable;
        private ccButton btnDisable;
        private ccButton btnLoad;
        private ccTextBox txtPassword2;
        private Label label1;
        private Label label5;

        public frmFormCS()
        {
            this.InitializeComponent();
        }

        private void frmFormCS_Load(object sender, EventArgs e)
        {
            // The placeholder takes index 0, so the handlers reject any SelectedIndex below 1.
            cboPeriod.Items.Add("--- Select a Period ---");
            string query = "SELECT* FROM jalrabexPeriodControlDtl WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' ORDER BY dtStartDate";

            DataTable dtPeriod = JALRABEXUtility.getDataTable(query);
            foreach (DataRow dr in dtPeriod.Rows)
            {
                string s = JALRABEXConvert.ToDateTime(dr["dtStartDate"]).ToString("yyyy-MM-dd");
                string e1 = JALRABEXConvert.ToDateTime(dr["dtEndDate"]).ToString("yyyy-MM-dd");
                string status = dr["sStatus"].ToString();

                // Each item has the form "start - end (status)", with fixed-width yyyy-MM-dd
                // dates. btnUpload_Click cuts the dates back out by character position, so this
                // layout must not change.
                string item = s + " - " + e1 + " (" + status + ")";

                cboPeriod.Items.Add(item);
            };
            cboPeriod.SelectedIndex = 0;

            cboRole.Items.Add("--- Select a Role ---");
            cboRole.Items.Add("Super Admin");
            cboRole.Items.Add("Admin");
            cboRole.Items.Add("Accountant");
            cboRole.Items.Add("Owner");
            cboRole.Items.Add("User");
            cboRole.SelectedIndex = 0;

            // The list starts empty on first load, so there is no Clear here, unlike LoadUserList.
            lstUser.Items.AddRange(cs.ListUser());
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            if(cboPeriod.SelectedIndex < 1)
            {
                JALRABEXMessageBox.Show("Select A Financial Year Period.");
                return;
            }

            string period = cboPeriod.SelectedItem.ToString();
            // The start date is the first 10 characters. The end date begins at 13, after 10 date
            // characters plus " - ". For "2022-01-01 - 2022-12-31 (Open)", dStart is 2022-01-01,
            // dEnd is 2022-12-31, and iYear is "2023".
            DateTime dStart = JALRABEXConvert.ToDateTime(period.Substring(0, 10));
            DateTime dEnd = JALRABEXConvert.ToDateTime(period.Substring(13, 10));
            string iYear = (dStart.Year + 1).ToString();

            String Response = cs.UploadGeneralLedgerData(iYear, dStart, dEnd);

            // The log is written with whatever response string came back. The "Data Uploaded"
            // message below does not depend on that response.
            InsertLog("Upload FY " + period, Response);

            JALRABEXMessageBox.Show("Data Uploaded");
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (cboRole.SelectedIndex < 1)
            {
                JALRABEXMessageBox.Show("Select a role.");
                return;
            }

            if (txtName.Text.Trim() == "")
            {
                JALRABEXMessageBox.Show("Please Enter Name.");
                return;
            }

            if (txtEmail.Text.Trim() == "")
            {
                JALRABEXMessageBox.Show("Please enter email.");
                return;
            }

            if (txtPassword.Text == "")
            {
                JALRABEXMessageBox.Show("Please enter password.");
                return;
            }

            if (txtPassword2.Text == "")
            {
                JALRABEXMessageBox.Show("Please enter re-enter password.");
                return;
            }

            if(txtPassword.Text != txtPassword2.Text)
            {
                JALRABEXMessageBox.Show("Please make sure passwords match.");
                return;
            }

            string ps = txtPassword.Text;
            int flag = 0;
            // Each condition adds at most one: the length test once, and each loop breaks on its
            // first match. So flag reaches 4 only when all four hold. For "abcdefg1" the count is
            // 3 (length, lowercase, digit, no uppercase), so it is rejected.
            if (ps.Length > 7) flag++;
            foreach (char chr in ps) { if (chr >= 'a' && chr <= 'z') { flag++; break; } };
            foreach (char chr in ps) { if (chr >= 'A' && chr <= 'Z') { flag++; break; } };
            foreach (char chr in ps) { if (chr >= '0' && chr <= '9') { flag++; break; } };

            if(flag != 4)
            {
                JALRABEXMessageBox.Show("Please make sure passwords has the following requirement:\n" +
                    "- at least 8 characters\n" +
                    "- at least one uppercase letter\n" +
                    "- at least one lowercase letter\n" +
                    "- at least one number");
                return;
            }

            string param = new JavaScriptSerializer().Serialize(new
            {
                name = txtName.Text.Trim(),
                email = txtEmail.Text.Trim(),
                password = txtPassword.Text,
                compName = CurrentAccess.sCompanyName,
                compRegNo = CurrentAccess.sCompanyRegNum,
                productKey = JALRABEXLicenseClient.LicenseData.sProductKey,
                role = cboRole.SelectedItem.ToString()
            });

            // This is the same payload without the password, so the log row written below does not
            // hold it.
            string logParam = new JavaScriptSerializer().Serialize(new
            {
                name = txtName.Text.Trim(),
                email = txtEmail.Text.Trim(),
                compName = CurrentAccess.sCompanyName,
                compRegNo = CurrentAccess.sCompanyRegNum,
                productKey = JALRABEXLicenseClient.LicenseData.sProductKey,
                role = cboRole.SelectedItem.ToString()
            });

            string res = cs.CreateUserCompany(param);
            JavaScriptSerializer js = new JavaScriptSerializer();
            // The reply is read as a RequestResult. On failure its Message is shown to the user as
            // it came back.
            NorsaVexFormCS.RequestResult o = (NorsaVexFormCS.RequestResult)js.Deserialize(res, typeof(NorsaVexFormCS.RequestResult));

            InsertLog("Insert User: " + logParam, res);

            if(o.Result) JALRABEXMessageBox.Show("User Created");
            else JALRABEXMessageBox.Show(o.Message);
        }

        private void btnEnable_Click(object sender, EventArgs e)
        {
            if(lstUser.SelectedIndex == -1)
            {
                JALRABEXMessageBox.Show("No user is selected. Please select a user.");
                return;
            }

            string userString = lstUser.SelectedItem.ToString();
            if (!userString.Contains("[Inactive]"))
            {
                JALRABEXMessageBox.Show("User is already active.");
                return;
            }

            // The list text carries an " [Inactive]" suffix. It is stripped so EnableUser gets the
            // plain user text, while DisableUser gets the text unchanged.
            userString = userString.Replace(" [Inactive]", "");

            cs.EnableUser(userString);

            // The fixed text "Form C-S" is logged here in place of a response, since EnableUser's
            // return value is not kept.
            InsertLog("Enable User: " + userString, "Form C-S");

            JALRABEXMessageBox.Show("User Enabled");
            LoadUserList();
        }

        private void btnDisable_Click(object sender, EventArgs e)
        {
            if (lstUser.SelectedIndex == -1)
            {
                JALRABEXMessageBox.Show("No user is selected. Please select a user.");
                return;
            }

            string userString = lstUser.SelectedItem.ToString();
            if (userString.Contains("[Inactive]"))
            {
                JALRABEXMessageBox.Show("User is already inactive.");
                return;
            }

            string res = cs.DisableUser(userString);

            InsertLog("Disable User: " + userString, res);

            JALRABEXMessageBox.Show("User Disabled");
            LoadUserList();
        }

        private void btnWeb_Click(object sender, EventArgs e)
        {
            string url = "https://formcs.example/user/login";
            // On this framework, Process.Start with a URL opens it in the default handler, usually
            // the browser.
            System.Diagnostics.Process.Start(url);
        }

        private void InsertLog(string log, string response)
        {
            String today = DateTime.Now.ToString("yyyy-MM-dd");
            // The INSERT has no column list, so the values must match the table's column order:
            // log text, response, user id, then the local date as yyyy-MM-dd.
            String query = "INSERT INTO [jalrabexFormCSLog] " +
                "VALUES('" + SqlText(log) + "', '" + SqlText(response) + "', '" + 
                SqlText(CurrentAccess.sUserId) + "', '" + today + "')";
            JALRABEXUtility.executeSqlQuery(query);
        }

        private static string SqlText(string value)
        {
            // Doubling each single quote keeps the value inside its quoted SQL literal. A null
            // value becomes an empty literal rather than throwing.
            return value == null ? "" : value.Replace("'", "''");
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            LoadUserList();
        }

        private void LoadUserList()
        {
            // Clearing first stops repeated loads from adding the same users twice.
            lstUser.Items.Clear();
            lstUser.Items.AddRange(cs.ListUser());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three tab pages (upload, add user, modify user) plus the Web button, and
        /// wires each click handler and the Load handler. The toolTip it uses is the base form's
        /// member, not a field declared here.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnWeb = new ccButton();
            this.tabForm = new TabControl();
            this.tpUpload = new TabPage();
            this.btnUpload = new ccButton();
            this.cboPeriod = new ccComboBox();
            this.tpAdd = new TabPage();
            this.txtPassword2 = new ccTextBox();
            this.label1 = new Label();
            this.cboRole = new ccComboBox();
            this.label4 = new Label();
            this.btnAdd = new ccButton();
            this.txtPassword = new ccTextBox();
            this.label3 = new Label();
            this.txtEmail = new ccTextBox();
            this.label2 = new Label();
            this.txtName = new ccTextBox();
            this.lblName = new Label();
            this.tpModify = new TabPage();
            this.btnLoad = new ccButton();
            this.lstUser = new ListBox();
            this.btnEnable = new ccButton();
            this.btnDisable = new ccButton();
            this.label5 = new Label();
            this.tabForm.SuspendLayout();
            this.tpUpload.SuspendLayout();
            this.tpAdd.SuspendLayout();
            this.tpModify.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnWeb
            // 
            this.btnWeb.BackgroundImageLayout = ImageLayout.None;
            this.btnWeb.ImageDisabled = "";
            this.btnWeb.ImageMouseEnter = "";
            this.btnWeb.ImageMouseLeave = "";
            this.btnWeb.Location = new Point(311, 211);
            this.btnWeb.Margin = new Padding(3, 5, 3, 5);
            this.btnWeb.Name = "btnWeb";
            this.btnWeb.Size = new Size(90, 25);
            this.btnWeb.TabIndex = 1;
            this.btnWeb.Text = "Web";
            this.btnWeb.UseVisualStyleBackColor = true;
            this.btnWeb.Click += new EventHandler(this.btnWeb_Click);
            // 
            // tabForm
            // 
            this.tabForm.Controls.Add(this.tpUpload);
            this.tabForm.Controls.Add(this.tpAdd);
            this.tabForm.Controls.Add(this.tpModify);
            this.tabForm.Location = new Point(5, 5);
            this.tabForm.Name = "tabForm";
            this.tabForm.SelectedIndex = 0;
            this.tabForm.Size = new Size(400, 198);
            this.tabForm.TabIndex = 0;
            // 
            // tpUpload
            // 
            this.tpUpload.Controls.Add(this.btnUpload);
            this.tpUpload.Controls.Add(this.cboPeriod);
            this.tpUpload.Location = new Point(4, 25);
            this.tpUpload.Name = "tpUpload";
            this.tpUpload.Padding = new Padding(3);
            this.tpUpload.Size = new Size(392, 169);
            this.tpUpload.TabIndex = 0;
            this.tpUpload.Text = "Upload FY";
            this.tpUpload.UseVisualStyleBackColor = true;
            // 
            // btnUpload
            // 
            this.btnUpload.BackgroundImageLayout = ImageLayout.None;
            this.btnUpload.ImageDisabled = "";
            this.btnUpload.ImageMouseEnter = "";
            this.btnUpload.ImageMouseLeave = "";
            this.btnUpload.Location = new Point(295, 45);
            this.btnUpload.Margin = new Padding(3, 5, 3, 5);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new Size(90, 25);
            this.btnUpload.TabIndex = 1055;
            this.btnUpload.Text = "Upload";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new EventHandler(this.btnUpload_Click);
            // 
            // cboPeriod
            // 
            this.cboPeriod.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPeriod.FormattingEnabled = true;
            this.cboPeriod.Location = new Point(10, 10);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new Size(374, 24);
            this.cboPeriod.TabIndex = 1054;
            // 
            // tpAdd
            // 
            this.tpAdd.Controls.Add(this.label5);
            this.tpAdd.Controls.Add(this.txtPassword2);
            this.tpAdd.Controls.Add(this.label1);
            this.tpAdd.Controls.Add(this.cboRole);
            this.tpAdd.Controls.Add(this.label4);
            this.tpAdd.Controls.Add(this.btnAdd);
            this.tpAdd.Controls.Add(this.txtPassword);
            this.tpAdd.Controls.Add(this.label3);
            this.tpAdd.Controls.Add(this.txtEmail);
            this.tpAdd.Controls.Add(this.label2);
            this.tpAdd.Controls.Add(this.txtName);
            this.tpAdd.Controls.Add(this.lblName);
            this.tpAdd.Location = new Point(4, 25);
            this.tpAdd.Name = "tpAdd";
            this.tpAdd.Padding = new Padding(3);
            this.tpAdd.Size = new Size(392, 169);
            this.tpAdd.TabIndex = 1;
            this.tpAdd.Text = "Add User";
            this.tpAdd.UseVisualStyleBackColor = true;
            // 
            // txtPassword2
            // 
            this.txtPassword2.Location = new Point(140, 80);
            this.txtPassword2.Name = "txtPassword2";
            this.txtPassword2.PasswordChar = '*';
            this.txtPassword2.Size = new Size(200, 23);
            this.txtPassword2.TabIndex = 7;
            this.txtPassword2.TextBoxType = default(ccTextBox.TextBoxTypeEnum);
            this.txtPassword2.TextForeColor = Color.Empty;
            this.txtPassword2.WaterMarkForeColor = Color.LightGray;
            this.txtPassword2.WaterMarkText = "";
            // 
            // label1
            // 
            this.label1.Location = new Point(5, 80);
            this.label1.Name = "label1";
            this.label1.Size = new Size(130, 25);
            this.label1.TabIndex = 6;
            this.label1.Text = "Re-enter Password:";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cboRole
            // 
            this.cboRole.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboRole.FormattingEnabled = true;
            this.cboRole.Location = new Point(140, 105);
            this.cboRole.Name = "cboRole";
            this.cboRole.Size = new Size(200, 24);
            this.cboRole.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.Location = new Point(5, 105);
            this.label4.Name = "label4";
            this.label4.Size = new Size(130, 25);
            this.label4.TabIndex = 8;
            this.label4.Text = "Role:";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnAdd
            // 
            this.btnAdd.BackgroundImageLayout = ImageLayout.None;
            this.btnAdd.ImageDisabled = "";
            this.btnAdd.ImageMouseEnter = "";
            this.btnAdd.ImageMouseLeave = "";
            this.btnAdd.Location = new Point(230, 139);
            this.btnAdd.Margin = new Padding(3, 5, 3, 5);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(90, 25);
            this.btnAdd.TabIndex = 10;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(140, 55);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(200, 23);
            this.txtPassword.TabIndex = 5;
            this.txtPassword.TextBoxType = default(ccTextBox.TextBoxTypeEnum);
            this.txtPassword.TextForeColor = Color.Empty;
            this.txtPassword.WaterMarkForeColor = Color.LightGray;
            this.txtPassword.WaterMarkText = "";
            // 
            // label3
            // 
            this.label3.Location = new Point(5, 55);
            this.label3.Name = "label3";
            this.label3.Size = new Size(130, 25);
            this.label3.TabIndex = 4;
            this.label3.Text = "Password:";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new Point(140, 30);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(200, 23);
            this.txtEmail.TabIndex = 3;
            this.txtEmail.TextBoxType = default(ccTextBox.TextBoxTypeEnum);
            this.txtEmail.TextForeColor = Color.Empty;
            this.txtEmail.WaterMarkForeColor = Color.LightGray;
            this.txtEmail.WaterMarkText = "";
            // 
            // label2
            // 
            this.label2.Location = new Point(5, 30);
            this.label2.Name = "label2";
            this.label2.Size = new Size(130, 25);
            this.label2.TabIndex = 2;
            this.label2.Text = "Email:";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.Location = new Point(140, 5);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(200, 23);
            this.txtName.TabIndex = 1;
            this.txtName.TextBoxType = default(ccTextBox.TextBoxTypeEnum);
            this.txtName.TextForeColor = Color.Empty;
            this.txtName.WaterMarkForeColor = Color.LightGray;
            this.txtName.WaterMarkText = "";
            // 
            // lblName
            // 
            this.lblName.Location = new Point(5, 5);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(130, 25);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name:";
            this.lblName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tpModify
            // 
            this.tpModify.Controls.Add(this.btnLoad);
            this.tpModify.Controls.Add(this.lstUser);
            this.tpModify.Controls.Add(this.btnEnable);
            this.tpModify.Controls.Add(this.btnDisable);
            this.tpModify.Location = new Point(4, 25);
            this.tpModify.Name = "tpModify";
            this.tpModify.Padding = new Padding(3);
            this.tpModify.Size = new Size(392, 169);
            this.tpModify.TabIndex = 2;
            this.tpModify.Text = "Modify User";
            this.tpModify.UseVisualStyleBackColor = true;
            // 
            // btnLoad
            // 
            this.btnLoad.BackgroundImageLayout = ImageLayout.None;
            this.btnLoad.ImageDisabled = "";
            this.btnLoad.ImageMouseEnter = "";
            this.btnLoad.ImageMouseLeave = "";
            this.btnLoad.Location = new Point(6, 115);
            this.btnLoad.Margin = new Padding(3, 5, 3, 5);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new Size(90, 25);
            this.btnLoad.TabIndex = 32;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new EventHandler(this.btnLoad_Click);
            // 
            // lstUser
            // 
            this.lstUser.FormattingEnabled = true;
            this.lstUser.ItemHeight = 16;
            this.lstUser.Location = new Point(5, 5);
            this.lstUser.Name = "lstUser";
            this.lstUser.Size = new Size(380, 100);
            this.lstUser.TabIndex = 31;
            // 
            // btnEnable
            // 
            this.btnEnable.BackgroundImageLayout = ImageLayout.None;
            this.btnEnable.ImageDisabled = "";
            this.btnEnable.ImageMouseEnter = "";
            this.btnEnable.ImageMouseLeave = "";
            this.btnEnable.Location = new Point(198, 115);
            this.btnEnable.Margin = new Padding(3, 5, 3, 5);
            this.btnEnable.Name = "btnEnable";
            this.btnEnable.Size = new Size(90, 25);
            this.btnEnable.TabIndex = 30;
            this.btnEnable.Text = "Enable";
            this.btnEnable.UseVisualStyleBackColor = true;
            this.btnEnable.Click += new EventHandler(this.btnEnable_Click);
            // 
            // btnDisable
            // 
            this.btnDisable.BackgroundImageLayout = ImageLayout.None;
            this.btnDisable.ImageDisabled = "";
            this.btnDisable.ImageMouseEnter = "";
            this.btnDisable.ImageMouseLeave = "";
            this.btnDisable.Location = new Point(295, 115);
            this.btnDisable.Margin = new Padding(3, 5, 3, 5);
            this.btnDisable.Name = "btnDisable";
            this.btnDisable.Size = new Size(90, 25);
            this.btnDisable.TabIndex = 29;
            this.btnDisable.Text = "Disable";
            this.btnDisable.UseVisualStyleBackColor = true;
            this.btnDisable.Click += new EventHandler(this.btnDisable_Click);
            // 
            // label5
            // 
            this.label5.Font = new Font("Tahoma", 9.75F, FontStyle.Underline);
            this.label5.ForeColor = SystemColors.HotTrack;
            this.label5.Location = new Point(345, 53);
            this.label5.Name = "label5";
            this.label5.Size = new Size(20, 25);
            this.label5.TabIndex = 11;
            this.label5.Text = "?";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.label5, "Please make sure passwords has the following requirement:\r\n- at least 8 characters\r\n- at least one uppercase letter\r\n- at least one lowercase letter\r\n- at least one number");
            // 
            // frmFormCS
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(410, 241);
            this.Controls.Add(this.tabForm);
            this.Controls.Add(this.btnWeb);
            this.Font = new Font("Tahoma", 9.75F);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "frmFormCS";
            this.Text = "Form C-S Submission Module";
            this.toolTip.SetToolTip(this, "Please make sure passwords has the following requirement:\r\n- at least 8 characters\r\n- at least one uppercase letter\r\n- at least one lowercase letter\r\n- at least one number");
            this.Load += new EventHandler(this.frmFormCS_Load);
            this.tabForm.ResumeLayout(false);
            this.tpUpload.ResumeLayout(false);
            this.tpAdd.ResumeLayout(false);
            this.tpAdd.PerformLayout();
            this.tpModify.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
