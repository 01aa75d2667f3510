/*
 * Read-only panel of four text boxes showing who created and last updated a record and when,
 * filled by fillInfo. InitialiseControl looks up this control's own Name in the first table of a
 * settings DataSet and hides the whole panel when the matching type is HIDE. All boxes are
 * disabled and read-only, so the panel only displays values.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace JALRABEX.Utility
{
    public class ucAuditInfo : System.Windows.Forms.UserControl, IFdisplayucControl
    {
        private System.Windows.Forms.Label lblLastUpdateDate;
        private ccTextBox txtUpdatedDate;
        private System.Windows.Forms.Label lblLastUpdatedBy;
        private ccTextBox txtUpdatedBy;
        private System.Windows.Forms.Label lblDateOfCreation;
        private ccTextBox txtCreatedDate;
        private System.Windows.Forms.Label lblCreatedBy;
        private ccTextBox txtCreatedBy;
        private DisplayucControlType displayucControlType = DisplayucControlType.Normal;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ucAuditInfo()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Values are shown as given, so callers format dates before passing them in.
        /// </summary>
        public void fillInfo(string strCreatedDate, string strCreatedBy, string strUpdatedDate, string strUpdatedBy)
        {
            this.txtCreatedDate.Text = strCreatedDate;
            this.txtCreatedBy.Text = strCreatedBy;
            this.txtUpdatedDate.Text = strUpdatedDate;
            this.txtUpdatedBy.Text = strUpdatedBy;
        }
        
        /// <summary>
        /// Only the first row whose sCtrlName equals this control's Name counts; with no match
        /// sType stays empty and the panel is shown.
        /// </summary>
        public void InitialiseControl(DataSet ds)
        {
            #region
            string sType = "";
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (Convert.ToString(dr["sCtrlName"]) == this.Name)
                {
                    sType = Convert.ToString(dr["sCtrlType"]);
                    break;
                }
            }
            // Upper-casing makes the match case-insensitive, so "hide" also hides the panel.
            switch (sType.ToUpper())
            {
                case "HIDE":
                    this.setDisplayControlType(DisplayucControlType.Hide);
                    break;
                default:
                    this.setDisplayControlType(DisplayucControlType.Normal);
                    break;
            }
            #endregion
        }
        
        /// <summary>
        /// Any type other than Hide makes the panel visible.
        /// </summary>
        public void setDisplayControlType(DisplayucControlType displayControlType)
        {
            this.displayucControlType = displayControlType;
            if (this.displayucControlType == DisplayucControlType.Hide)
                this.Visible = false;
            else
                this.Visible = true;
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
        /// Labels sit at x 0 and boxes at x 130 in rows 25 pixels apart, fitting the 320 by 100
        /// panel.
        /// </summary>
        private void InitializeComponent()
        {
            #region
            this.lblLastUpdateDate = new System.Windows.Forms.Label();
            this.txtUpdatedDate = new ccTextBox();
            this.lblLastUpdatedBy = new System.Windows.Forms.Label();
            this.txtUpdatedBy = new ccTextBox();
            this.lblDateOfCreation = new System.Windows.Forms.Label();
            this.txtCreatedDate = new ccTextBox();
            this.lblCreatedBy = new System.Windows.Forms.Label();
            this.txtCreatedBy = new ccTextBox();
            this.SuspendLayout();
            // 
            // lblLastUpdateDate
            // 
            this.lblLastUpdateDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastUpdateDate.Location = new System.Drawing.Point(0, 53);
            this.lblLastUpdateDate.Name = "lblLastUpdateDate";
            this.lblLastUpdateDate.Size = new System.Drawing.Size(120, 16);
            this.lblLastUpdateDate.TabIndex = 6;
            this.lblLastUpdateDate.Text = "Last Updated Date";
            // 
            // txtUpdatedDate
            // 
            this.txtUpdatedDate.Enabled = false;
            this.txtUpdatedDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUpdatedDate.Location = new System.Drawing.Point(130, 50);
            this.txtUpdatedDate.Name = "txtUpdatedDate";
            this.txtUpdatedDate.ReadOnly = true;
            this.txtUpdatedDate.Size = new System.Drawing.Size(180, 23);
            this.txtUpdatedDate.TabIndex = 2;
            // 
            // lblLastUpdatedBy
            // 
            this.lblLastUpdatedBy.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastUpdatedBy.Location = new System.Drawing.Point(0, 78);
            this.lblLastUpdatedBy.Name = "lblLastUpdatedBy";
            this.lblLastUpdatedBy.Size = new System.Drawing.Size(120, 16);
            this.lblLastUpdatedBy.TabIndex = 7;
            this.lblLastUpdatedBy.Text = "Last Updated By";
            // 
            // txtUpdatedBy
            // 
            this.txtUpdatedBy.Enabled = false;
            this.txtUpdatedBy.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUpdatedBy.Location = new System.Drawing.Point(130, 75);
            this.txtUpdatedBy.Name = "txtUpdatedBy";
            this.txtUpdatedBy.ReadOnly = true;
            this.txtUpdatedBy.Size = new System.Drawing.Size(180, 23);
            this.txtUpdatedBy.TabIndex = 3;
            // 
            // lblDateOfCreation
            // 
            this.lblDateOfCreation.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateOfCreation.Location = new System.Drawing.Point(0, 3);
            this.lblDateOfCreation.Name = "lblDateOfCreation";
            this.lblDateOfCreation.Size = new System.Drawing.Size(120, 16);
            this.lblDateOfCreation.TabIndex = 4;
            this.lblDateOfCreation.Text = "Created Date";
            // 
            // txtCreatedDate
            // 
            this.txtCreatedDate.AcceptsTab = true;
            this.txtCreatedDate.Enabled = false;
            this.txtCreatedDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCreatedDate.Location = new System.Drawing.Point(130, 0);
            this.txtCreatedDate.Name = "txtCreatedDate";
            this.txtCreatedDate.ReadOnly = true;
            this.txtCreatedDate.Size = new System.Drawing.Size(180, 23);
            this.txtCreatedDate.TabIndex = 0;
            // 
            // lblCreatedBy
            // 
            this.lblCreatedBy.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCreatedBy.Location = new System.Drawing.Point(0, 28);
            this.lblCreatedBy.Name = "lblCreatedBy";
            this.lblCreatedBy.Size = new System.Drawing.Size(120, 16);
            this.lblCreatedBy.TabIndex = 5;
            this.lblCreatedBy.Text = "Created By";
            // 
            // txtCreatedBy
            // 
            this.txtCreatedBy.Enabled = false;
            this.txtCreatedBy.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCreatedBy.Location = new System.Drawing.Point(130, 25);
            this.txtCreatedBy.Name = "txtCreatedBy";
            this.txtCreatedBy.ReadOnly = true;
            this.txtCreatedBy.Size = new System.Drawing.Size(180, 23);
            this.txtCreatedBy.TabIndex = 1;
            // 
            // ucAuditInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblDateOfCreation);
            this.Controls.Add(this.txtCreatedDate);
            this.Controls.Add(this.lblCreatedBy);
            this.Controls.Add(this.txtCreatedBy);
            this.Controls.Add(this.lblLastUpdatedBy);
            this.Controls.Add(this.txtUpdatedBy);
            this.Controls.Add(this.lblLastUpdateDate);
            this.Controls.Add(this.txtUpdatedDate);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucAuditInfo";
            this.Size = new System.Drawing.Size(320, 100);
            this.ResumeLayout(false);
            this.PerformLayout();
            #endregion
        }
    
    }
}
