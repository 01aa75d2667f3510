/*
 * Maintains the email credit tables. The form edits the recurring credit in jalrabexRecurCredit
 * and the add-on credit of one month in jalrabexEmailUsage. EmailCredit.UpdateEmailCreditUsage
 * adds a usage amount to a month's row, creating that row on first use. Each month's row is keyed
 * by its month start date, which the period list stores as item values and the usage update
 * matches against. New rows copy the recurring credit when they are created, so in this code a
 * later change to it reaches only months not yet created.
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

            // If several Email rows exist, the last one read wins; with none the box shows 0.
            int iCredit = 0;
            foreach (DataRow dr in dtRecur.Rows)
            {
                iCredit = JALRABEXConvert.ToInt32(dr["iCreditValue"]);
            }

            txtRecur.Text = iCredit.ToString();

            string sqlUsage = "SELECT * FROM [jalrabexEmailUsage] ORDER BY dtUsageDate DESC";
            DataTable dtUsage = JALRABEXUtility.getDataTable(sqlUsage, false);

            foreach (DataRow dr in dtUsage.Rows)
            {
                // Rows arrive newest month first; each item's value is the full date text that
                // btnUpdateUsage_Click parses back, while the list shows only year and month.
                this.cboPeriod.Items.Add(new JALRABEXListItemString(JALRABEXConvert.ToDateTime(dr["dtUsageDate"]).ToString(), JALRABEXConvert.ToDateTime(dr["dtUsageDate"]).ToString("yyyy/MM")));
            }
        }

        private void btnUpdateRecur_Click(object sender, EventArgs e)
        {
            // The typed text is converted to an int before it goes into the statement, and the new
            // value is written to every Email row.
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

            // Only the add-on value of the selected month's row changes; the date is passed as a
            // parameter rather than as text in the statement.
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

    public class EmailCredit
    {
        public static void UpdateEmailCreditUsage(DateTime datetime, int ivalue)
        {
            // This is the same lookup as the form's load: the last Email row wins and none gives
            // 0. The value is used only if the month's row has to be created.
            string sqlRecur = "SELECT * FROM [jalrabexRecurCredit] WHERE sCreditName = 'Email'";
            DataTable dtRecur = JALRABEXUtility.getDataTable(sqlRecur, false);

            int iRecurValue = 0;
            foreach (DataRow dr in dtRecur.Rows)
            {
                iRecurValue = JALRABEXConvert.ToInt32(dr["iCreditValue"]);
            }

            // All usage within a month goes to one row, found by the month start date formatted as
            // yyyy-MM-dd.
            DateTime dtStart = JALRABEXDate.MonthStart(datetime);
            string sqlUsage = "SELECT * FROM [jalrabexEmailUsage] WHERE dtUsageDate = '" + dtStart.ToString("yyyy-MM-dd") + "'";
            dtRecur = JALRABEXUtility.getDataTable(sqlUsage, false);

            if (dtRecur.Rows.Count == 0)
            {
                // The first usage of a month creates its row with the current recurring credit, no
                // add-on, and ivalue as the usage so far; iUsage_id is written as 0.
                string sqlInsert = "INSERT INTO [jalrabexEmailUsage] (iUsage_id, dtUsageDate, iRecurValue, iAddonValue, iUsageValue) " +
                                    "VALUES (0, '" + dtStart.ToString("yyyy-MM-dd") + "', " + iRecurValue.ToString() + ", 0, " + ivalue.ToString() + ")";
                JALRABEXUtility.executeSqlQuery(sqlInsert);
            }
            else
            {
                // Later usage is added to the stored total; e.g. a stored 12 plus an ivalue of 3
                // leaves 15.
                JALRABEXUtility.executeSqlQuery("UPDATE [jalrabexEmailUsage] SET iUsageValue = iUsageValue + " + ivalue.ToString() + " WHERE dtUsageDate = '" + dtStart.ToString("yyyy-MM-dd") + "'");
            }
        }
    }
}
