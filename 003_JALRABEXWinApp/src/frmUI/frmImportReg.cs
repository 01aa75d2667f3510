/*
 * Edits the import settings stored per company and document type: a header import type (0 manual,
 * 1 first detail, 2 last detail) and a grid of From/To field mappings. Document types and each
 * column's choices come from ImportSetting.xml under the bin path, while saved values come from
 * Import and ImportDtl records. Picking a document reloads the column choices from the XML and
 * then the saved values through FormShow. The FormEditState property locks or unlocks the
 * controls, and Save validates, then replaces the header and all detail rows in one batch.
 */
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace JALRABEX.WinApp.frmUI
{
    public class frmImportReg : ccForm
    {
        /// <summary>
        /// Backing field for FormEditState; assign the property instead, because only the setter
        /// refreshes the controls.
        /// </summary>
        private bool bEditState;
        /// <summary>
        /// Setting this always runs FormStateSet, so the control locking follows edit mode.
        /// </summary>
        private bool FormEditState
        {
            get { return bEditState; }
            set
            {
                bEditState = value;
                FormStateSet();
            }
        }
        private System.ComponentModel.IContainer components = null;

        public frmImportReg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FormInit fills the document list before edit mode is cleared, leaving the form locked
        /// with an empty grid until a document is chosen.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            CurrentApp.fMenu.MenuTextStatus("");

            btnEdit.Initialise();
            btnSave.Initialise();
            btnUndo.Initialise();

            FormInit();
            FormEditState = false;

            Cursor = Cursors.Default;
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (FormEditState)
            {
                DialogResult iResponse = JALRABEXMessageBox.MsgboxYesNoCancel("Data has not been saved. Do you wish to save it?",
                    DisplayString + " - Save Data");
                // Yes saves (or keeps the form open if validation fails), No closes without saving,
                // and Cancel keeps the form open.
                if (iResponse == DialogResult.Yes && !FormValidate())
                    e.Cancel = true;
                else if (iResponse == DialogResult.Yes)
                    ItemUpdate();
                else if (iResponse == DialogResult.Cancel)
                    e.Cancel = true;
            }
            // Runs even when the close was cancelled above.
            CurrentApp.fMenu.MenuTextStatus(Name);
        }

        /// <summary>
        /// Each row of the XML Document table becomes a combo item, with Type as the value and
        /// Description as the text shown.
        /// </summary>
        private void FormInit()
        {
            DisplayString = "Import Setting";

            grdField.InitialiseGrid(Name);

            // The same file is read again by cboDocu_SelectedIndexChanged to fill the grid column
            // choices.
            FileStream fs = new FileStream(CurrentAccess.sBinPath + "\\XML\\ImportSetting.xml", FileMode.Open, FileAccess.Read);
            DataSet ds = new DataSet();
            ds.ReadXml(fs);
            fs.Close();            

            foreach(DataRow dr in ds.Tables["Document"].Rows)
                cboDocu.Items.Add(new JALRABEXListItemString(dr["Type"].ToString(), dr["Description"].ToString()));
        }

        /// <summary>
        /// Reloads the selected document's saved settings and leaves edit mode first, so any
        /// unsaved grid or radio changes are dropped; both Undo and a document change rely on this.
        /// </summary>
        private void FormShow()
        {
            FormEditState = false;

            Import cls = new Import(CurrentAccess.cnPublic);
            cls.sCompanyCode = CurrentAccess.sCompanyCode;
            cls.sDocuType = JALRABEXCombobox.GetSelectedValueString(cboDocu);
            cls.WhereFilter = Import.WhereFilters.IX_jalrabexImport;
            cls.Open(false);

            // A stored iImportType of 2 checks only radLast; with no header record the form falls
            // back to Manual.
            if (cls.Read())
            {
                radManual.Checked = cls.iImportType == 0;
                radFirst.Checked = cls.iImportType == 1;
                radLast.Checked = cls.iImportType == 2;
            }
            else
            {
                radManual.Checked = true;
                radFirst.Checked = false;
                radLast.Checked = false;
            }

            // i counts the rows appended so far, so each detail record fills the row just added.
            int i = 0;
            grdField.Rows.Clear();
            ImportDtl clsDtl = new ImportDtl(CurrentAccess.cnPublic);
            clsDtl.sCompanyCode = cls.sCompanyCode;
            clsDtl.sDocuType = cls.sDocuType;
            clsDtl.WhereFilter = ImportDtl.WhereFilters.FK_jalrabexImportDtl_jalrabexImport;
            clsDtl.Open(false);
            while (clsDtl.Read())
            {
                grdField.Rows.Add();
                // The value is matched against the column items loaded by
                // cboDocu_SelectedIndexChanged, so those must be filled before this runs.
                JALRABEXCombobox.SetSelectedValue(grdField.Rows[i].Cells["FieldFrom"]
                    as JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell, clsDtl.sImportFieldFrom);
                JALRABEXCombobox.SetSelectedValue(grdField.Rows[i].Cells["FieldTo"]
                    as JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell, clsDtl.sImportFieldTo);
                i++;
            }
        }

        /// <summary>
        /// Fails on the first row whose From or To is blank, skipping the new-row placeholder; an
        /// empty grid passes.
        /// </summary>
        private bool FormValidate()
        {
            foreach (DataGridViewRow dr in grdField.Rows)
            {
                if (dr.IsNewRow)
                    continue;

                if (JALRABEXCombobox.GetSelectedValueString(dr.Cells["FieldFrom"]
                    as JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell) == "" ||
                    JALRABEXCombobox.GetSelectedValueString(dr.Cells["FieldTo"]
                    as JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell) == "")
                {
                    JALRABEXMessageBox.Show("Unable to save setting. Blank field detected");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Queues the header write, one delete of all detail rows for the document, and one insert
        /// per grid row on a VALNOLIATransaction, then runs them together with Execute.
        /// </summary>
        private void ItemUpdate()
        {
            try
            {
                VALNOLIATransaction tm = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);

                Import cls = new Import(CurrentAccess.cnPublic);
                cls.sCompanyCode = CurrentAccess.sCompanyCode;
                cls.sDocuType = JALRABEXCombobox.GetSelectedValueString(cboDocu);
                cls.WhereFilter = Import.WhereFilters.IX_jalrabexImport;
                cls.Open(false);
                // An existing header is updated and keeps its insert stamp; a missing one is
                // inserted with its key, insert stamp and concurrency id 1.
                if (cls.Read())
                    cls.TransType = VALNOLIATransTypeEnum.Update;
                else
                {
                    cls.TransType = VALNOLIATransTypeEnum.Insert;
                    cls.sCompanyCode = CurrentAccess.sCompanyCode;
                    cls.sDocuType = JALRABEXCombobox.GetSelectedValueString(cboDocu);
                    cls.dtInsert_dt = JALRABEXDate.NowFormatted();
                    cls.sInsert_id = CurrentAccess.sUserId;
                    cls.iConcurrency_id = 1;
                }

                // If no radio is checked, iImportType keeps the value read from the record.
                if (radManual.Checked) cls.iImportType = 0;
                else if (radFirst.Checked) cls.iImportType = 1;
                else if (radLast.Checked) cls.iImportType = 2;

                cls.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                cls.sLastUpdate_id = CurrentAccess.sUserId;
                tm.Add(cls);

                // The delete is keyed only by company and document type, so it removes every
                // stored mapping before the grid rows are inserted; the grid fully replaces what
                // was saved, duplicates included.
                ImportDtl clsDtl = new ImportDtl(CurrentAccess.cnPublic);
                clsDtl.TransType = VALNOLIATransTypeEnum.Delete;
                clsDtl.sCompanyCode = cls.sCompanyCode;
                clsDtl.sDocuType = cls.sDocuType;
                clsDtl.WhereFilter = ImportDtl.WhereFilters.FK_jalrabexImportDtl_jalrabexImport;
                tm.Add(clsDtl);

                foreach (DataGridViewRow dr in grdField.Rows)
                {
                    if (dr.IsNewRow)
                        continue;

                    clsDtl = new ImportDtl(CurrentAccess.cnPublic);
                    clsDtl.TransType = VALNOLIATransTypeEnum.Insert;
                    clsDtl.sCompanyCode = cls.sCompanyCode;
                    clsDtl.sDocuType = cls.sDocuType;
                    clsDtl.sImportFieldFrom = JALRABEXCombobox.GetSelectedValueString(dr.Cells["FieldFrom"]
                        as JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell);
                    clsDtl.sImportFieldTo = JALRABEXCombobox.GetSelectedValueString(dr.Cells["FieldTo"]
                        as JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell);
                    clsDtl.dtInsert_dt = JALRABEXDate.NowFormatted();
                    clsDtl.sInsert_id = CurrentAccess.sUserId;
                    clsDtl.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                    clsDtl.sLastUpdate_id = CurrentAccess.sUserId;
                    clsDtl.iConcurrency_id = 1;
                    tm.Add(clsDtl);
                }

                // The flag is set only around Execute, and the catch clears it again if anything
                // throws.
                CurrentAccess.isConnectionRunning = true;
                tm.Execute();
                CurrentAccess.isConnectionRunning = false;
            }
            catch (Exception ex)
            {
                CurrentAccess.isConnectionRunning = false;
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
            }
        }

        /// <summary>
        /// The document combo is locked in edit mode so the document cannot change under pending
        /// edits; the grid, radio group, Save and Undo are open only in edit mode.
        /// </summary>
        private void FormStateSet()
        {
            cboDocu.Enabled = !FormEditState;
            grdField.ReadOnly = !FormEditState;
            grdField.AllowUserToAddRows = FormEditState;
            grdField.AllowUserToDeleteRows = FormEditState;
            grpType.Enabled = FormEditState;
            btnEdit.Enabled = !FormEditState;
            btnUndo.Enabled = FormEditState;
            btnSave.Enabled = FormEditState;
        }

        #region Control Event
        private void cboDocu_SelectedIndexChanged(object sender, EventArgs e)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while loading.
            doc.XmlResolver = null;
            doc.Load(CurrentAccess.sBinPath + "\\XML\\ImportSetting.xml");
            XmlNodeList nodes = doc.GetElementsByTagName("Document");

            foreach (XmlNode node in nodes)
            {
                // Child elements are read by position: child 0 is compared to the selected Type,
                // child 2 fills the From column and child 3 the To column.
                if (node.ChildNodes[0].InnerText == JALRABEXCombobox.GetSelectedValueString(cboDocu))
                {
                    XmlNodeReader fields = new XmlNodeReader(node.ChildNodes[2]);
                    DataSet dsField = new DataSet();
                    dsField.ReadXml(fields);
                    fields.Close();
                    loadCboField(grdField.Columns["FieldFrom"] as JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn, dsField);

                    fields = new XmlNodeReader(node.ChildNodes[3]);
                    dsField = new DataSet();
                    dsField.ReadXml(fields);
                    loadCboField(grdField.Columns["FieldTo"] as JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn, dsField);
                    fields.Close();
                    break;
                }
            }

            // Runs even when no XML node matched, in which case the columns keep their previous
            // choices.
            FormShow();
        }
        /// <summary>
        /// Only the first table is read; Name becomes each item's value and Text its display text.
        /// </summary>
        public void loadCboField(JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn cbo, DataSet ds)
        {
            cbo.Items.Clear();
            foreach (DataRow dr in ds.Tables[0].Rows)
                cbo.Items.Add(new JALRABEXListItemString(dr["Name"].ToString(), dr["Text"].ToString()));
        }
        #endregion

        #region Button Event
        /// <summary>
        /// Edit mode needs a selected document, since saving keys on it.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if(cboDocu.SelectedIndex != -1)
                FormEditState = true;
        }

        /// <summary>
        /// Leaves edit mode only after validation passes; a failed validation keeps the form
        /// editable.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!FormValidate())
                return;

            ItemUpdate();
            FormEditState = false;
        }

        /// <summary>
        /// Reloads the stored settings through FormShow, which also leaves edit mode.
        /// </summary>
        private void btnUndo_Click(object sender, EventArgs e)
        {
            try
            {
                FormShow();
            }
            catch (Exception ex)
            {
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUndo()");
            }
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer Generated Code
        /// <summary>
        /// The column names FieldFrom and FieldTo set here are the keys the code uses to look up
        /// cells and columns.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnEdit = new JALRABEX.Utility.ccButton();
            this.btnSave = new JALRABEX.Utility.ccButton();
            this.btnUndo = new JALRABEX.Utility.ccButton();
            this.lblDocu = new System.Windows.Forms.Label();
            this.cboDocu = new System.Windows.Forms.ComboBox();
            this.radFirst = new System.Windows.Forms.RadioButton();
            this.grpType = new System.Windows.Forms.GroupBox();
            this.radLast = new System.Windows.Forms.RadioButton();
            this.radManual = new System.Windows.Forms.RadioButton();
            this.grdField = new JALRABEX.Utility.ccDataGridView();
            this.FieldFrom = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.FieldTo = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.grpType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdField)).BeginInit();
            this.SuspendLayout();
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEdit.ImageDisabled = "EditDisabled";
            this.btnEdit.ImageMouseEnter = "EditRO";
            this.btnEdit.ImageMouseLeave = "Edit";
            this.btnEdit.Location = new System.Drawing.Point(146, 518);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(80, 80);
            this.btnEdit.TabIndex = 14;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.ImageDisabled = "SaveDisabled";
            this.btnSave.ImageMouseEnter = "SaveRO";
            this.btnSave.ImageMouseLeave = "Save";
            this.btnSave.Location = new System.Drawing.Point(232, 518);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 80);
            this.btnSave.TabIndex = 15;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUndo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUndo.ImageDisabled = "UndoDisabled";
            this.btnUndo.ImageMouseEnter = "UndoRO";
            this.btnUndo.ImageMouseLeave = "Undo";
            this.btnUndo.Location = new System.Drawing.Point(318, 518);
            this.btnUndo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(80, 80);
            this.btnUndo.TabIndex = 16;
            this.btnUndo.Text = "Undo";
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // lblDocu
            // 
            this.lblDocu.AutoSize = true;
            this.lblDocu.BackColor = System.Drawing.Color.Transparent;
            this.lblDocu.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDocu.Location = new System.Drawing.Point(20, 20);
            this.lblDocu.Name = "lblDocu";
            this.lblDocu.Size = new System.Drawing.Size(65, 16);
            this.lblDocu.TabIndex = 18;
            this.lblDocu.Text = "Document";
            // 
            // cboDocu
            // 
            this.cboDocu.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDocu.FormattingEnabled = true;
            this.cboDocu.Location = new System.Drawing.Point(100, 17);
            this.cboDocu.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboDocu.Name = "cboDocu";
            this.cboDocu.Size = new System.Drawing.Size(300, 24);
            this.cboDocu.TabIndex = 17;
            this.cboDocu.SelectedIndexChanged += new System.EventHandler(this.cboDocu_SelectedIndexChanged);
            // 
            // radFirst
            // 
            this.radFirst.AutoSize = true;
            this.radFirst.BackColor = System.Drawing.Color.Transparent;
            this.radFirst.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radFirst.Location = new System.Drawing.Point(140, 20);
            this.radFirst.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radFirst.Name = "radFirst";
            this.radFirst.Size = new System.Drawing.Size(87, 20);
            this.radFirst.TabIndex = 1;
            this.radFirst.Text = "First Detail";
            this.radFirst.UseVisualStyleBackColor = false;
            // 
            // grpType
            // 
            this.grpType.BackColor = System.Drawing.Color.Transparent;
            this.grpType.Controls.Add(this.radLast);
            this.grpType.Controls.Add(this.radFirst);
            this.grpType.Controls.Add(this.radManual);
            this.grpType.Location = new System.Drawing.Point(23, 48);
            this.grpType.Name = "grpType";
            this.grpType.Size = new System.Drawing.Size(377, 50);
            this.grpType.TabIndex = 19;
            this.grpType.TabStop = false;
            this.grpType.Text = "Import Header Type";
            // 
            // radLast
            // 
            this.radLast.AutoSize = true;
            this.radLast.BackColor = System.Drawing.Color.Transparent;
            this.radLast.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLast.Location = new System.Drawing.Point(260, 20);
            this.radLast.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radLast.Name = "radLast";
            this.radLast.Size = new System.Drawing.Size(85, 20);
            this.radLast.TabIndex = 2;
            this.radLast.Text = "Last Detail";
            this.radLast.UseVisualStyleBackColor = false;
            // 
            // radManual
            // 
            this.radManual.AutoSize = true;
            this.radManual.BackColor = System.Drawing.Color.Transparent;
            this.radManual.Checked = true;
            this.radManual.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radManual.Location = new System.Drawing.Point(20, 20);
            this.radManual.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radManual.Name = "radManual";
            this.radManual.Size = new System.Drawing.Size(67, 20);
            this.radManual.TabIndex = 0;
            this.radManual.TabStop = true;
            this.radManual.Text = "Manual";
            this.radManual.UseVisualStyleBackColor = false;
            // 
            // grdField
            // 
            this.grdField.AllowUserToResizeColumns = false;
            this.grdField.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdField.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdField.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FieldFrom,
            this.FieldTo});
            this.grdField.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdField.Location = new System.Drawing.Point(23, 105);
            this.grdField.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdField.Name = "grdField";
            this.grdField.RowHeadersWidth = 30;
            this.grdField.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdField.Size = new System.Drawing.Size(377, 400);
            this.grdField.TabIndex = 20;
            // 
            // FieldFrom
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.FieldFrom.DefaultCellStyle = dataGridViewCellStyle1;
            this.FieldFrom.DropDownWidth = 200;
            this.FieldFrom.HeaderText = "From";
            this.FieldFrom.ListItemString = null;
            this.FieldFrom.Name = "FieldFrom";
            // 
            // FieldTo
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.FieldTo.DefaultCellStyle = dataGridViewCellStyle2;
            this.FieldTo.DropDownWidth = 200;
            this.FieldTo.HeaderText = "To";
            this.FieldTo.ListItemString = null;
            this.FieldTo.Name = "FieldTo";
            // 
            // frmImportReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 612);
            this.Controls.Add(this.grdField);
            this.Controls.Add(this.grpType);
            this.Controls.Add(this.lblDocu);
            this.Controls.Add(this.cboDocu);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnUndo);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmImportReg";
            this.ShowIcon = false;
            this.Text = "Import Setting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            this.grpType.ResumeLayout(false);
            this.grpType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdField)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private JALRABEX.Utility.ccButton btnEdit;
        private JALRABEX.Utility.ccButton btnSave;
        private JALRABEX.Utility.ccButton btnUndo;
        private System.Windows.Forms.Label lblDocu;
        private System.Windows.Forms.ComboBox cboDocu;
        private System.Windows.Forms.RadioButton radFirst;
        private System.Windows.Forms.GroupBox grpType;
        private System.Windows.Forms.RadioButton radLast;
        private System.Windows.Forms.RadioButton radManual;
        private JALRABEX.Utility.ccDataGridView grdField;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn FieldFrom;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn FieldTo;
        #endregion
    }
}
