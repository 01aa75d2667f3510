/*
 * A modal editor for a single report value. The caller sets mLabelName and the field that matches
 * it before showing the form. On Load, FromShow shows one editor for that label: two text boxes
 * for Enquiry, one text box for Parameters or Query, and a checked list for Menu. Update copies
 * the edits back into the same public fields and sets DialogResult to Yes, while Undo sets No. The
 * caller reads the fields after the form closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX;

namespace JALRABEX.WinApp.frmUI
{
    public class frmRptValueEditor : ccForm
    {
        #region "Properties"

        /// <summary>
        /// Gets or sets the value of the label name.
        /// </summary>
        public string mLabelName;
        public string mValueString;
        public string mDescription;
        public string mRemark;
        public DialogResult mDialogResult;
        /// <summary>
        /// In Menu mode, Update rewrites every entry. An entry ends up true only when its Key
        /// matches a checked item.
        /// </summary>
        public List<KeyValuePair<string, bool>> mMenuList;
        /// <summary>
        /// Menu mode binds this table to the list, so it needs a Key column and a boolean Value
        /// column.
        /// </summary>
        public DataTable mDataTable;

        #endregion

        #region "Constructor"

        public frmRptValueEditor()
        {
            InitializeComponent();

            //Defaults
            this.mLabelName = string.Empty;
            this.mValueString = string.Empty;
            this.mDescription = string.Empty;
            this.mRemark = string.Empty;
            this.mMenuList = new List<KeyValuePair<string, bool>>();
            // With an empty label, FromShow matches no case and leaves every editor hidden.
            this.mDataTable = new DataTable();
        }
        #endregion

        #region "Methods"
        private void frmRptValueEditor_Load(object sender, EventArgs e)
        {
            FromShow();
        }

        /// <summary>
        /// All three editors fill the same panel, so all are hidden first and at most one is shown.
        /// A label that matches no case shows none of them.
        /// </summary>
        private void FromShow()
        {
            this.lblName.Text = this.mLabelName;
            txtValue.Visible = false;
            splitInnerInnerContainer.Visible = false;
            chklstValue.Visible = false;

            switch (this.mLabelName)
            {
                case "Enquiry":
                    splitInnerInnerContainer.Visible = true;
                    this.txtDescription.Text = this.mDescription;
                    this.txtRemark.Text = this.mRemark;
                    break;
                case "Parameters":
                case "Query":
                    txtValue.Visible = true;
                    txtValue.Text = this.mValueString;
                    break;
                case "Menu":
                    chklstValue.Visible = true;
                    chklstValue.DataSource = this.mDataTable;
                    chklstValue.DisplayMember = "Key";
                    chklstValue.ValueMember = "Value";
                    
                    // The filter reads "Value = True". The list index is taken from the row's
                    // position in Rows, which holds while the bound view keeps table order.
                    foreach (DataRow dRow in this.mDataTable.Select("Value = " + true.ToString()))
                    {
                        chklstValue.SetItemChecked(this.mDataTable.Rows.IndexOf(dRow), true);
                    }                    
                    break;
            }
            
        }

        #endregion

        #region "Events"

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it once this handler returns.
            this.DialogResult = DialogResult.Yes;
            switch (this.mLabelName)
            {
                case "Enquiry":
                    this.mDescription = txtDescription.Text;
                    this.mRemark = txtRemark.Text;
                    break;
                case "Parameters":
                case "Query":
                    this.mValueString = txtValue.Text;
                    break;
                case "Menu":
                    //Uncheck all first
                    for(int i=0; i < this.mMenuList.Count; i++)
                    {
                        this.mMenuList[i] = new KeyValuePair<string, bool>(this.mMenuList[i].Key, false);
                    }
                    // Rows are reset as well, so rows the user unchecked end up false.
                    foreach (DataRow dRow in this.mDataTable.Rows) dRow["Value"] = false;
                    //then check the necessary items
                    foreach (DataRowView dRowView in this.chklstValue.CheckedItems)
                    {
                        for (int i = 0; i < this.mMenuList.Count; i++)
                        {
                            // The comparison is exact and case-sensitive. Every entry with a
                            // matching Key is set, duplicates included.
                            if (this.mMenuList[i].Key == dRowView["Key"].ToString())
                                this.mMenuList[i] = new KeyValuePair<string, bool>(this.mMenuList[i].Key, true);
                        }
                        // Quotes are doubled so the key stays a valid filter literal. For example,
                        // a'b becomes 'a''b'.
                        DataRow[] dRows = this.mDataTable.Select("Key = '"+ dRowView["Key"].ToString().Replace("'", "''") + "'");
                        foreach (DataRow dRow in dRows) dRow["Value"] = true;
                    }
                    break;
            }
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            // The fields keep their pre-edit values, so the caller can ignore them.
            this.DialogResult = DialogResult.No;

        }
        #endregion

        #region "Designer"

        private ccTextBox txtValue;
        private SplitContainer splitOuterContainer;
        private SplitContainer splitInnerContainer;
        private Label lblName;
        private ccButton btnUpdate;
        private ccButton btnUndo;
        private CheckedListBox chklstValue;
        private SplitContainer splitInnerInnerContainer;
        private ccTextBox txtDescription;
        private ccTextBox txtRemark;
        private GroupBox grpDescription;
        private GroupBox grpRemak;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The outer split holds the label above an inner split. The inner split stacks the
        /// overlapping editors above the Update and Undo buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptValueEditor));
            this.txtValue = new ccTextBox();
            this.splitOuterContainer = new SplitContainer();
            this.lblName = new Label();
            this.splitInnerContainer = new SplitContainer();
            this.splitInnerInnerContainer = new SplitContainer();
            this.grpDescription = new GroupBox();
            this.txtDescription = new ccTextBox();
            this.grpRemak = new GroupBox();
            this.txtRemark = new ccTextBox();
            this.chklstValue = new CheckedListBox();
            this.btnUpdate = new ccButton();
            this.btnUndo = new ccButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitOuterContainer)).BeginInit();
            this.splitOuterContainer.Panel1.SuspendLayout();
            this.splitOuterContainer.Panel2.SuspendLayout();
            this.splitOuterContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitInnerContainer)).BeginInit();
            this.splitInnerContainer.Panel1.SuspendLayout();
            this.splitInnerContainer.Panel2.SuspendLayout();
            this.splitInnerContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitInnerInnerContainer)).BeginInit();
            this.splitInnerInnerContainer.Panel1.SuspendLayout();
            this.splitInnerInnerContainer.Panel2.SuspendLayout();
            this.splitInnerInnerContainer.SuspendLayout();
            this.grpDescription.SuspendLayout();
            this.grpRemak.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtValue
            // 
            this.txtValue.Dock = DockStyle.Fill;
            this.txtValue.Location = new Point(0, 0);
            this.txtValue.Multiline = true;
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new Size(784, 413);
            this.txtValue.TabIndex = 0;
            this.txtValue.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtValue.TextForeColor = Color.Empty;
            this.txtValue.WaterMarkForeColor = Color.LightGray;
            this.txtValue.WaterMarkText = "";
            // 
            // splitOuterContainer
            // 
            this.splitOuterContainer.Dock = DockStyle.Fill;
            this.splitOuterContainer.Location = new Point(0, 0);
            this.splitOuterContainer.Name = "splitOuterContainer";
            this.splitOuterContainer.Orientation = Orientation.Horizontal;
            this.splitOuterContainer.Panel1.Controls.Add(this.lblName);
            this.splitOuterContainer.Panel2.Controls.Add(this.splitInnerContainer);
            this.splitOuterContainer.Size = new Size(784, 563);
            this.splitOuterContainer.SplitterDistance = 54;
            this.splitOuterContainer.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new Point(12, 18);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(51, 20);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "label1";
            // 
            // splitInnerContainer
            // 
            this.splitInnerContainer.Dock = DockStyle.Fill;
            this.splitInnerContainer.Location = new Point(0, 0);
            this.splitInnerContainer.Name = "splitInnerContainer";
            this.splitInnerContainer.Orientation = Orientation.Horizontal;
            this.splitInnerContainer.Panel1.Controls.Add(this.splitInnerInnerContainer);
            this.splitInnerContainer.Panel1.Controls.Add(this.chklstValue);
            this.splitInnerContainer.Panel1.Controls.Add(this.txtValue);
            this.splitInnerContainer.Panel2.Controls.Add(this.btnUpdate);
            this.splitInnerContainer.Panel2.Controls.Add(this.btnUndo);
            this.splitInnerContainer.Size = new Size(784, 505);
            this.splitInnerContainer.SplitterDistance = 413;
            this.splitInnerContainer.TabIndex = 0;
            // 
            // splitInnerInnerContainer
            // 
            this.splitInnerInnerContainer.Dock = DockStyle.Fill;
            this.splitInnerInnerContainer.Location = new Point(0, 0);
            this.splitInnerInnerContainer.Name = "splitInnerInnerContainer";
            this.splitInnerInnerContainer.Orientation = Orientation.Horizontal;
            this.splitInnerInnerContainer.Panel1.Controls.Add(this.grpDescription);
            this.splitInnerInnerContainer.Panel2.Controls.Add(this.grpRemak);
            this.splitInnerInnerContainer.Size = new Size(784, 413);
            this.splitInnerInnerContainer.SplitterDistance = 194;
            this.splitInnerInnerContainer.TabIndex = 3;
            // 
            // grpDescription
            // 
            this.grpDescription.Controls.Add(this.txtDescription);
            this.grpDescription.Dock = DockStyle.Fill;
            this.grpDescription.Location = new Point(0, 0);
            this.grpDescription.Name = "grpDescription";
            this.grpDescription.Size = new Size(784, 194);
            this.grpDescription.TabIndex = 1;
            this.grpDescription.TabStop = false;
            this.grpDescription.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Dock = DockStyle.Fill;
            this.txtDescription.Location = new Point(3, 16);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(778, 175);
            this.txtDescription.TabIndex = 0;
            this.txtDescription.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtDescription.TextForeColor = Color.Empty;
            this.txtDescription.WaterMarkForeColor = Color.LightGray;
            this.txtDescription.WaterMarkText = "";
            // 
            // grpRemak
            // 
            this.grpRemak.Controls.Add(this.txtRemark);
            this.grpRemak.Dock = DockStyle.Fill;
            this.grpRemak.Location = new Point(0, 0);
            this.grpRemak.Name = "grpRemak";
            this.grpRemak.Size = new Size(784, 215);
            this.grpRemak.TabIndex = 1;
            this.grpRemak.TabStop = false;
            this.grpRemak.Text = "Remark";
            // 
            // txtRemark
            // 
            this.txtRemark.Dock = DockStyle.Fill;
            this.txtRemark.Location = new Point(3, 16);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new Size(778, 196);
            this.txtRemark.TabIndex = 1;
            this.txtRemark.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtRemark.TextForeColor = Color.Empty;
            this.txtRemark.WaterMarkForeColor = Color.LightGray;
            this.txtRemark.WaterMarkText = "";
            // 
            // chklstValue
            // 
            this.chklstValue.Dock = DockStyle.Fill;
            this.chklstValue.FormattingEnabled = true;
            this.chklstValue.Location = new Point(0, 0);
            this.chklstValue.Name = "chklstValue";
            this.chklstValue.Size = new Size(784, 413);
            this.chklstValue.TabIndex = 2;
            // 
            // btnUpdate
            // 
            this.btnUpdate.ImageDisabled = "";
            this.btnUpdate.ImageMouseEnter = "";
            this.btnUpdate.ImageMouseLeave = "";
            this.btnUpdate.Location = new Point(579, 7);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(92, 68);
            this.btnUpdate.TabIndex = 1;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.ImageDisabled = "";
            this.btnUndo.ImageMouseEnter = "";
            this.btnUndo.ImageMouseLeave = "";
            this.btnUndo.Location = new Point(680, 7);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new Size(92, 68);
            this.btnUndo.TabIndex = 0;
            this.btnUndo.Text = "Undo";
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new EventHandler(this.btnUndo_Click);
            // 
            // frmRptValueEditor
            // 
            this.ClientSize = new Size(784, 563);
            this.Controls.Add(this.splitOuterContainer);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRptValueEditor";
            this.ShowIcon = false;
            this.Load += new EventHandler(this.frmRptValueEditor_Load);
            this.splitOuterContainer.Panel1.ResumeLayout(false);
            this.splitOuterContainer.Panel1.PerformLayout();
            this.splitOuterContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitOuterContainer)).EndInit();
            this.splitOuterContainer.ResumeLayout(false);
            this.splitInnerContainer.Panel1.ResumeLayout(false);
            this.splitInnerContainer.Panel1.PerformLayout();
            this.splitInnerContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitInnerContainer)).EndInit();
            this.splitInnerContainer.ResumeLayout(false);
            this.splitInnerInnerContainer.Panel1.ResumeLayout(false);
            this.splitInnerInnerContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitInnerInnerContainer)).EndInit();
            this.splitInnerInnerContainer.ResumeLayout(false);
            this.grpDescription.ResumeLayout(false);
            this.grpDescription.PerformLayout();
            this.grpRemak.ResumeLayout(false);
            this.grpRemak.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
