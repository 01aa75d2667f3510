using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;

using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility
{
    public class ucAttachment : System.Windows.Forms.UserControl
    {
        class AttachmentInfo
        {

            public int iAttachment_id;
            public string sFileName;
            public string sStatus;
            public byte[] AttachmentFile;

            public AttachmentInfo()
            {
            }
            public AttachmentInfo(int iAttachment_id, string sFileName)
            {
                this.iAttachment_id = iAttachment_id;
                this.sFileName = sFileName;
                sStatus = null;
                AttachmentFile = null;
            }
            public AttachmentInfo(int iAttachment_id, string sFileName, byte[] AttachmentFile)
            {
                this.iAttachment_id = iAttachment_id;
                this.sFileName = sFileName;
                sStatus = "ADD";
                this.AttachmentFile = AttachmentFile;
            }
        }

        List<AttachmentInfo> AttachmentInfos = new List<AttachmentInfo>();
        string sFormDocNum = "";
        int iAttactmentID = -1;
        private string sFormType = "";
        private bool isCrossCompany = false;

        private System.Windows.Forms.ListBox lstAttachments;
        private System.Windows.Forms.OpenFileDialog openFD;
        private System.Windows.Forms.Label lblAttachment;
        private System.Windows.Forms.SaveFileDialog saveFD;
        private System.Windows.Forms.Button btnSaveAttachments;
        private System.Windows.Forms.Button btnUndo;

        private System.ComponentModel.IContainer components = null;

        public ucAttachment()
        {
            InitializeComponent();

            this.lstAttachments.ContextMenuStrip = new ContextMenuStrip();
            this.lstAttachments.ContextMenuStrip.Items.Add("Add Attachment");
            this.lstAttachments.ContextMenuStrip.Items.Add("Delete Attachment");
            this.lstAttachments.ContextMenuStrip.Items.Add("Save As...");
            this.lstAttachments.ContextMenuStrip.Items[0].Click += new EventHandler(this.ucAttachmentAdd_Click);
            this.lstAttachments.ContextMenuStrip.Items[1].Click += new EventHandler(this.ucAttachmentDelete_Click);
            this.lstAttachments.ContextMenuStrip.Items[2].Click += new EventHandler(this.ucAttachmentSave_Click);
            this.lstAttachments.ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(ContextMenuStrip_Opening);
        }

        private void ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.lstAttachments.SelectedIndex < 0)
            {
                this.lstAttachments.ContextMenuStrip.Items[1].Available = false;
                this.lstAttachments.ContextMenuStrip.Items[2].Available = false;
            }
            else
            {
                if (((JALRABEXListItem)this.lstAttachments.Items[this.lstAttachments.SelectedIndex]).Value < 0) // no database id 
                {
                    this.lstAttachments.ContextMenuStrip.Items[1].Available = true;
                    this.lstAttachments.ContextMenuStrip.Items[2].Available = false;
                }
                else
                {
                    this.lstAttachments.ContextMenuStrip.Items[1].Available = true;
                    this.lstAttachments.ContextMenuStrip.Items[2].Available = true;
                }
            }
        }

        public void InitialiseControl(string sFormType, bool isCrossCompany)
        {
            this.sFormType = sFormType;
            this.isCrossCompany = isCrossCompany;

            if (isCrossCompany) this.lblAttachment.Text = this.lblAttachment.Text + " (Cross Company)";
        }

        private static string SqlQuote(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }

        public void ShowAttachment(string sDocNum, bool isShow)
        {
            this.Visible = isShow;

            this.AttachmentInfos.Clear();
            this.lstAttachments.Items.Clear();

            this.sFormDocNum = sDocNum;

            Attachment a = new Attachment(CurrentAccess.cnPublic);

            a.Open(false, "SELECT iAttachment_id, sCompanyCode, sFormName, sFormDocNum, sFileName, NULL AS fileAttachment, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id FROM [jalrabexAttachment] WHERE sFormName = '" + SqlQuote(sFormType) + "' AND sFormDocNum = '" + SqlQuote(sFormDocNum) + "' AND sCompanyCode = '" + SqlQuote(CurrentAccess.sCompanyCode) + "'");

            while (a.Read())
            {

                AttachmentInfos.Add(new AttachmentInfo(a.iAttachment_id, a.sFileName));
                this.lstAttachments.Items.Add(new JALRABEXListItem(a.iAttachment_id, a.sFileName));
            }

            this.btnSaveAttachments.Enabled = false;
            this.btnUndo.Enabled = false;

        }

        public void UpdateAttachmentDatabase(string sDocNum)
        {
            this.sFormDocNum = sDocNum;

            for (int i = 0; i < AttachmentInfos.Count; i++)
            {
                if (AttachmentInfos[i].sStatus == "ADD")
                {
                    Attachment a = new Attachment(CurrentAccess.cnPublic);
                    if (isCrossCompany) a.FieldToNull(AttachmentDCSchema.sCompanyCode); else a.sCompanyCode = CurrentAccess.sCompanyCode;
                    a.sFormName = sFormType;
                    a.sFormDocNum = sFormDocNum;
                    a.sFileName = AttachmentInfos[i].sFileName;

                    a.dtInsert_dt = JALRABEXDate.NowFormatted();
                    a.sInsert_id = CurrentAccess.sUserId;
                    a.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                    a.sLastUpdate_id = CurrentAccess.sUserId;
                    a.iConcurrency_id = 1;

                    a.Insert();

                    UpdateFile(AttachmentInfos[i].AttachmentFile, a.iAttachment_id);
                }
                else if (AttachmentInfos[i].sStatus == "DEL" && AttachmentInfos[i].iAttachment_id > -1)
                {
                    Attachment a = new Attachment(CurrentAccess.cnPublic);
                    a.DeleteByPK(AttachmentInfos[i].iAttachment_id);
                }
            }

            ShowAttachment(sFormDocNum, true);

        }

        public void DeleteAttachmentDatabase(string sDocNum)
        {
            this.sFormDocNum = sDocNum;

            ShowAttachment(this.sFormDocNum, true);

            for (int i = 0; i < AttachmentInfos.Count; i++)
            {
                Attachment a = new Attachment(CurrentAccess.cnPublic);
                a.DeleteByPK(AttachmentInfos[i].iAttachment_id);
            }
        }

        private void ucAttachmentAdd_Click(object sender, System.EventArgs e)
        {
            this.openFD.FileName = "";
            if (this.openFD.ShowDialog() == DialogResult.Cancel) return;

            try
            {
                long iMaximumSize = 10485760; // 10MB

                FileStream fs = new System.IO.FileStream(openFD.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                if (fs.Length >= iMaximumSize)
                {
                    fs.Close();
                    JALRABEXMessageBox.Show("The file could not be attached. The file is exceeding the maximum file size of 10 MB", "File Size Exceed");
                    return;
                }
                BinaryReader br = new BinaryReader(fs);
                byte[] bytes = br.ReadBytes((Int32)fs.Length);
                br.Close();
                fs.Close();

                AttachmentInfos.Add(new AttachmentInfo((this.iAttactmentID), openFD.SafeFileName, bytes));
                this.lstAttachments.Items.Add(new JALRABEXListItem(this.iAttactmentID, openFD.FileName));

                this.iAttactmentID--;
            }
            catch { }

            this.btnSaveAttachments.Enabled = (this.sFormDocNum != "");
            this.btnUndo.Enabled = (this.sFormDocNum != "");
        }

        private void ucAttachmentDelete_Click(object sender, System.EventArgs e)
        {
            if (this.lstAttachments.SelectedIndex < 0) return;

            for (int i = 0; i < AttachmentInfos.Count; i++)
            {
                if (AttachmentInfos[i].iAttachment_id == ((JALRABEXListItem)this.lstAttachments.Items[this.lstAttachments.SelectedIndex]).Value)
                {
                    this.AttachmentInfos[i].sStatus = "DEL";
                    break;
                }
            }
            this.lstAttachments.Items.RemoveAt(this.lstAttachments.SelectedIndex);

            this.btnSaveAttachments.Enabled = (this.sFormDocNum != "");
            this.btnUndo.Enabled = (this.sFormDocNum != "");
        }

        private void ucAttachmentSave_Click(object sender, System.EventArgs e)
        {
            if (this.lstAttachments.SelectedIndex < 0) return;
            if (((JALRABEXListItem)this.lstAttachments.Items[this.lstAttachments.SelectedIndex]).Value < 0) return;

            this.saveFD.Title = "Select Location to Save File";
            this.saveFD.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            this.saveFD.FileName = this.lstAttachments.SelectedItem.ToString();
            this.saveFD.OverwritePrompt = true;
            if (this.saveFD.ShowDialog() == DialogResult.Cancel) return;

            SaveAttachment(saveFD.FileName);
        }

        private void lstAttachments_DoubleClick(object sender, System.EventArgs e)
        {
            if (this.lstAttachments.SelectedIndex < 0) return;

            if (((JALRABEXListItem)this.lstAttachments.Items[this.lstAttachments.SelectedIndex]).Value < 0)
            {
                //open in new
                System.Diagnostics.Process.Start(((JALRABEXListItem)this.lstAttachments.Items[this.lstAttachments.SelectedIndex]).Text);
            }
            else
            {
                string sName = System.IO.Path.GetFileName(((JALRABEXListItem)this.lstAttachments.Items[this.lstAttachments.SelectedIndex]).Text);
                if (string.IsNullOrEmpty(sName)) return;

                string sFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), sName);

                SaveAttachment(sFile);

                System.Diagnostics.Process.Start(sFile);
            }
        }

        private void SaveAttachment(string sFile)
        {
            try
            {
                DataTable dt = JALRABEXUtility.getDataTable("SELECT fileAttachment FROM jalrabexAttachment WHERE iAttachment_id = " + ((JALRABEXListItem)this.lstAttachments.Items[this.lstAttachments.SelectedIndex]).Value.ToString(), false);
                if (dt == null) return;
                if (dt.Rows[0]["fileAttachment"] is System.DBNull) return;

                if (File.Exists(sFile))
                {
                    File.SetAttributes(sFile, FileAttributes.Normal);
                    File.Delete(sFile);
                }

                FileStream fs = new FileStream(sFile, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                BinaryWriter bw = new BinaryWriter(fs);
                bw.Write((byte[])dt.Rows[0]["fileAttachment"]);
                bw.Flush();
                bw.Close();
                fs.Close();
                fs.Dispose();
            }
            catch { }
        }

        private void btnSaveAttachments_Click(object sender, System.EventArgs e)
        {
            UpdateAttachmentDatabase(this.sFormDocNum);
        }

        private void btnUndo_Click(object sender, System.EventArgs e)
        {
            ShowAttachment(this.sFormDocNum, true);
        }

        void UpdateFile(byte[] bytes, int iID)
        {
            SqlCommand cmd = new SqlCommand("UPDATE jalrabexAttachment SET fileAttachment = @File WHERE iAttachment_id = " + iID.ToString(), CurrentAccess.cnPublic);
            cmd.Parameters.AddWithValue("@File", bytes);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                JALRABEXUtility.ShowMessage(e.Message, "");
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

        private void InitializeComponent()
        {
            this.lstAttachments = new System.Windows.Forms.ListBox();
            this.openFD = new System.Windows.Forms.OpenFileDialog();
            this.lblAttachment = new System.Windows.Forms.Label();
            this.saveFD = new System.Windows.Forms.SaveFileDialog();
            this.btnSaveAttachments = new System.Windows.Forms.Button();
            this.btnUndo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstAttachments
            // 
            this.lstAttachments.FormattingEnabled = true;
            this.lstAttachments.HorizontalScrollbar = true;
            this.lstAttachments.ItemHeight = 16;
            this.lstAttachments.Location = new System.Drawing.Point(0, 16);
            this.lstAttachments.Name = "lstAttachments";
            this.lstAttachments.ScrollAlwaysVisible = true;
            this.lstAttachments.Size = new System.Drawing.Size(320, 84);
            this.lstAttachments.TabIndex = 0;
            this.lstAttachments.DoubleClick += new System.EventHandler(this.lstAttachments_DoubleClick);
            // 
            // lblAttachment
            // 
            this.lblAttachment.AutoSize = true;
            this.lblAttachment.Location = new System.Drawing.Point(0, 0);
            this.lblAttachment.Name = "lblAttachment";
            this.lblAttachment.Size = new System.Drawing.Size(88, 16);
            this.lblAttachment.TabIndex = 1;
            this.lblAttachment.Text = "Attachments :";
            // 
            // btnSaveAttachments
            // 
            this.btnSaveAttachments.Enabled = false;
            this.btnSaveAttachments.Location = new System.Drawing.Point(20, 101);
            this.btnSaveAttachments.Name = "btnSaveAttachments";
            this.btnSaveAttachments.Size = new System.Drawing.Size(120, 23);
            this.btnSaveAttachments.TabIndex = 2;
            this.btnSaveAttachments.Text = "Save Attactments";
            this.btnSaveAttachments.UseVisualStyleBackColor = true;
            this.btnSaveAttachments.Click += new System.EventHandler(btnSaveAttachments_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Enabled = false;
            this.btnUndo.Location = new System.Drawing.Point(168, 101);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(120, 23);
            this.btnUndo.TabIndex = 3;
            this.btnUndo.Text = "Undo";
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // ucAttachment
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add((System.Windows.Forms.Control)this.btnUndo);
            this.Controls.Add((System.Windows.Forms.Control)this.btnSaveAttachments);
            this.Controls.Add((System.Windows.Forms.Control)this.lblAttachment);
            this.Controls.Add((System.Windows.Forms.Control)this.lstAttachments);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Name = "ucAttachment";
            this.Size = new System.Drawing.Size(320, 125);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Component Designer generated code 
        #endregion
    }
}
