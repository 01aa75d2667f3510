/*
 * Registers a warehouse and its list of storage locations on a form built on JALRABEXFormBase,
 * which calls these overrides to load, show, validate, save and delete. FormShow loads the
 * warehouse for CurrentId into BOreg and fills the location grid with rows that share its
 * warehouse code. FormMoveToDataClass copies the text boxes and grid rows into BOreg and lstLoc.
 * ItemInsert, ItemUpdate and ItemDelete then queue those objects into one VALNOLIATransaction, run
 * it while holding the database token, write a registration log, touch the table last-update
 * markers and refresh the shared buffers. lstLoc is filled only by FormMoveToDataClass, so a save
 * uses whatever that call last copied from the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;


namespace JALRABEX.WinApp.frmUI
{
    public class frmWarehouseReg : JALRABEXFormBase
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Warehouse record being shown or saved; FormShow, ReportShow and ItemDelete reload it by
        /// CurrentId, and FormMoveToDataClass overwrites its fields from the form.
        /// </summary>
        private Warehouse BOreg;
        /// <summary>
        /// Location rows rebuilt from the grid on each FormMoveToDataClass call; ItemInsert,
        /// ItemUpdate and isInfoModified read them.
        /// </summary>
        private List<Location> lstLoc;

        private System.Windows.Forms.GroupBox grpEntry;
        private Label lblDescription;
        private ccTextBox txtDescription;
        private Label lblEmployeeCode;
        private ccTextBox txtCode;
        private ucAuditInfo ucAuditInfo;
        private ccDataGridView grdLocation;
        private DataGridViewTextBoxColumn LocationCode;
        private DataGridViewTextBoxColumn LocationDescription;
        private Label label1;

        public frmWarehouseReg()
        {
            InitializeComponent();
        }

        #region Form Events
        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // FormInit runs before the base form is initialised, so BOreg and lstLoc already exist
            // by then.
            FormInit();
            InitialiseFormBase("SetupRegDescription", "rptWarehouseReg", JALRABEXFormBase.FormReportTypeEnum.Normal, false, false, true, false, true);
            this.Cursor = Cursors.Default;
        }

        private void FormInit()
        {
            BOreg = new Warehouse(CurrentAccess.cnPublic);
            lstLoc = new List<Location>();

            DisplayString = "Warehouse Registration";
            UpdateString = "Warehouse";
        }
        #endregion Form Events

        #region Form Data Manipulation
        protected override void LoadTransationGridList()
        {
            string sql;
            
            // The warehouse columns are aliased to Id, sCode and sDescription inside a subquery,
            // so the WHERE clause from getSearchWhere can use those alias names, which SQL does
            // not allow in the WHERE of the same SELECT.
            sql = "SELECT Id, sCode, sDescription FROM (";
            sql += Environment.NewLine + "SELECT iWarehouse_id AS Id, sWarehouseCode AS sCode, sWarehouseDescription AS sDescription FROM jalrabexWarehouse";
            sql += Environment.NewLine + ") a";
            sql += Environment.NewLine + getSearchWhere("");
            sql += Environment.NewLine + "ORDER BY sCode";

            FillGrdList(JALRABEXUtility.getDataTable(sql, false));
        }

        protected override void ReportShow()
        {
            base.ReportShow();
            // The report is built only for a preview and only when a record is selected, since
            // CurrentId 0 means none is.
            if (!isReportPreview())
                return;
            if (CurrentId == 0) 
                return;
            BOreg.LoadByPK(CurrentId);
            LoadReportViewer(BOreg.DataSet, "rptWarehouseReg_jalrabexWarehouse");
        }
        #endregion Form Data Manipulation

        #region Form validation & flow methods
        protected override void FormClear()
        {
            txtCode.Text = "";
            txtDescription.Text = "";

            grdLocation.Rows.Clear();

            ucAuditInfo.fillInfo("", "", "", "");
        }
        /// <summary>
        /// Only Normal reloads BOreg; Log and Import show a message and return false before any
        /// control is touched, and any other value shows BOreg as it already stands.
        /// </summary>
        protected override bool FormShow(JALRABEXFormBase.FormShowTypeEnum FormShowType)
        {
            switch (FormShowType)
            {
                case JALRABEXFormBase.FormShowTypeEnum.Normal:
                    BOreg.LoadByPK(CurrentId);
                    break;
                case JALRABEXFormBase.FormShowTypeEnum.Log:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT");
                    return false;
                case JALRABEXFormBase.FormShowTypeEnum.Import:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT");
                    return false;
            }

            txtCode.Text = BOreg.sWarehouseCode;
            txtDescription.Text = BOreg.sWarehouseDescription;

            // The grid is cleared before refilling, so rows from the previously shown warehouse do
            // not remain.
            grdLocation.Rows.Clear();
            int i;
            Location BOlocation = new Location(CurrentAccess.cnPublic);
            BOlocation.sWarehouseCode = BOreg.sWarehouseCode;
            // Locations are matched by warehouse code, not by the warehouse id, and the default
            // ordering is swapped for a custom one on sLocationCode so the grid lists locations by
            // code.
            BOlocation.WhereFilter = LocationDC.WhereFilters.sWarehouseCode;
            BOlocation.OrderByFilter = LocationDC.OrderByFilters.VALNOLIAOrderByCustom; // clear default Order By
            BOlocation.VALNOLIAOrderByCustom = " sLocationCode ";
            BOlocation.Open(false);
            while (BOlocation.Read())
            {
                i = grdLocation.Rows.Add();
                grdLocation.Rows[i].Cells["LocationCode"].Value = BOlocation.sLocationCode;
                grdLocation.Rows[i].Cells["LocationDescription"].Value = BOlocation.sLocationDescription;
            }

            ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);

            return true;
        }
        /// <summary>
        /// Turns a warehouse code into its id and hands it to the id-based gotoRecord; when no
        /// warehouse has the code, nothing is navigated and true is returned.
        /// </summary>
        public override bool gotoRecord(string sCode)
        {
            Warehouse BO = new Warehouse(CurrentAccess.cnPublic);
            BO.sWarehouseCode = sCode;
            BO.WhereFilter = Warehouse.WhereFilters.sWarehouseCode;
            BO.Open(false);
            if (BO.Read())
                return gotoRecord(BO.iWarehouse_id);
            
            return true;
        }

        /// <summary>
        /// The header boxes are compared untrimmed, but grid cells are trimmed, and a null cell
        /// plus "" becomes "", so a cell holding only spaces or nothing counts as blank.
        /// </summary>
        protected override bool FormValidate()
        {
            // no blank in text field
            if (txtCode.Text == "" || txtDescription.Text == "")
                return JALRABEXUtility.ShowMessage("MANDATORY");
            foreach (DataGridViewRow row in grdLocation.Rows)
            {
                // Skips the grid's empty entry row that takes new input.
                if (row.IsNewRow) continue;

                // no blank in grid
                if ((row.Cells["LocationCode"].Value + "").Trim() == "" || (row.Cells["LocationDescription"].Value + "").Trim() == "")
                    return JALRABEXUtility.ShowMessage("MANDATORY");

            }

            return true;
        }

        protected override void FormMoveToDataClass()
        {
            // One timestamp is shared by the warehouse and every location row of this save, so all
            // of them carry the same audit time.
            string sDateTime = JALRABEXDate.NowFormatted();
            // Insert audit fields are set only when adding; an edit keeps the stored values.
            if (FormState == FormStateEnum.Adding)
            {
                BOreg.dtInsert_dt = sDateTime;
                BOreg.sInsert_id = CurrentAccess.sUserId;
            }

            BOreg.sWarehouseCode = txtCode.Text;
            BOreg.sWarehouseDescription = txtDescription.Text;

            int i = 0;
            // Emptied first so rows from an earlier save attempt are not saved twice.
            lstLoc.Clear();
            foreach (DataGridViewRow row in grdLocation.Rows)
            {
                if (row.IsNewRow) continue;

                // i counts only rows added to lstLoc, so it is the index of the item just added.
                lstLoc.Add(new Location());
                lstLoc[i].sWarehouseCode = BOreg.sWarehouseCode;
                // FormValidate has already rejected blank cells, and the values are stored
                // trimmed, so " A1 " is saved as "A1".
                lstLoc[i].sLocationCode = row.Cells["LocationCode"].Value.ToString().Trim();
                lstLoc[i].sLocationDescription = row.Cells["LocationDescription"].Value.ToString().Trim();
                lstLoc[i].dtLastUpdate_dt = sDateTime;
                lstLoc[i].sLastUpdate_id = CurrentAccess.sUserId;
                lstLoc[i].dtInsert_dt = sDateTime;
                lstLoc[i].sInsert_id = CurrentAccess.sUserId;
                // Every location row starts at concurrency 1, just as the warehouse does in
                // ItemInsert.
                lstLoc[i].iConcurrency_id = 1;

                i++;
            }

            BOreg.dtLastUpdate_dt = sDateTime;
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;
        }

        #endregion Form validation & flow methods

        #region Toolbar button actions
        protected override void ItemNew()
        {
            base.ItemNew();
            // The code is editable only for new and copied records; ItemUpdate finds the stored
            // locations through BOreg.sWarehouseCode, which FormMoveToDataClass takes from this
            // box.
            txtCode.Enabled = true;
            txtCode.Focus();
        }
        protected override void ItemCopy()
        {
            base.ItemCopy();
            txtCode.Enabled = true;
            // A copy is a new record, so the audit details of its source are cleared.
            ucAuditInfo.fillInfo("", "", "", "");
            txtCode.Focus();
        }

        protected override void ItemEdit()
        {
            base.ItemEdit();
            // Locks the code while editing; only the description and the location grid stay
            // editable.
            txtCode.Enabled = false;
            txtDescription.Focus();
        }
        protected override void ItemDelete()
        {
            try
            {
                // The locations and the warehouse are deleted in one transaction, with the
                // locations queued first, while the database token is held.
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken(); 
                    VALNOLIATransaction BOCol = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);

                    // A separate copy is loaded for the log, because LogAdd does not reload on a
                    // delete and logs the data that the object already holds.
                    Warehouse BOB = new Warehouse(CurrentAccess.cnPublic);
                    BOB.LoadByPK(CurrentId);

                    BOreg.LoadByPK(CurrentId);
                    // Deletes every location carrying this warehouse's code rather than one row by
                    // key.
                    Location BOD1 = new Location(CurrentAccess.cnPublic);
                    BOD1.TransType = VALNOLIATransTypeEnum.Delete;
                    BOD1.sWarehouseCode = BOreg.sWarehouseCode;
                    BOD1.WhereFilter = LocationDC.WhereFilters.sWarehouseCode;
                    BOCol.Add(BOD1);

                    BOreg.TransType = VALNOLIATransTypeEnum.Delete;
                    BOreg.WhereFilter = Warehouse.WhereFilters.PrimaryKey;
                    BOCol.Add(BOreg);

                    BOCol.Execute();
                    LogAdd(BOB, "Delete");
                    JALRABEXDataBaseToken.releaseDataBaseToken(); 
                    JALRABEXUtility.updateTableLastUpdate("jalrabexWarehouse");
                    JALRABEXUtility.updateTableLastUpdate("jalrabexLocation");
                    CurrentAccess.buffer.bfWarehouse.Refresh();
                    CurrentAccess.buffer.bfLocation.Refresh();
                    base.ItemDelete();
                }
            }
            catch (Exception e)
            {
                // The token is released here too, since the exception may come after it was taken
                // and before the release in the try block.
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(e.Message, "ItemDelete()");
            }
        }

        protected override bool ItemInsert()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                VALNOLIATransaction BOCol = new VALNOLIATransaction(CurrentAccess.cnPublic , CurrentAccess.iCommandTimeout);

                // The warehouse is queued before its locations, and each new location was given
                // its audit fields and concurrency in FormMoveToDataClass.
                BOreg.TransType = VALNOLIATransTypeEnum.Insert;
                BOreg.iConcurrency_id = 1;
                BOCol.Add(BOreg);

                foreach (Location BOlocation in lstLoc)
                {
                    BOlocation.TransType = VALNOLIATransTypeEnum.Insert;
                    BOCol.Add(BOlocation);
                }

                BOCol.Execute();
                LogAdd(BOreg, "Insert");
                JALRABEXDataBaseToken.releaseDataBaseToken(); 
                JALRABEXUtility.updateTableLastUpdate("jalrabexWarehouse");
                JALRABEXUtility.updateTableLastUpdate("jalrabexLocation");
                CurrentAccess.buffer.bfWarehouse.Refresh();
                CurrentAccess.buffer.bfLocation.Refresh();
                // LastId is read from BOreg after the transaction and LogAdd have run.
                LastId = BOreg.iWarehouse_id;

                return base.ItemInsert();

            }
            catch (Exception e)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(e.Message, "ItemInsert()");
                return false;
            }
        }

        protected override bool ItemUpdate()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();

                VALNOLIATransaction BOCol = new VALNOLIATransaction(CurrentAccess.cnPublic , CurrentAccess.iCommandTimeout);
                // Collects the changes to location rows: every stored location of this warehouse
                // is marked for deletion, the form's list is added, and UpdateTransaction puts the
                // result into BOCol using sWarehouseCode and sLocationCode as the key columns.
                JALRABEXDataBase<Location> objDB = new JALRABEXDataBase<Location>();

                BOreg.TransType = VALNOLIATransTypeEnum.Update;
                BOCol.Add(BOreg);

                Location BOLocation = new Location(CurrentAccess.cnPublic);
                BOLocation.WhereFilter = LocationDC.WhereFilters.sWarehouseCode;
                BOLocation.sWarehouseCode = BOreg.sWarehouseCode;
                BOLocation.Open(false);
                while (BOLocation.Read())
                    objDB.Delete(BOLocation);
                objDB.AddList(lstLoc);
                objDB.UpdateTransaction(BOCol, new string[] { "sWarehouseCode", "sLocationCode" });
                // Each Location delete or update in the transaction is narrowed to its primary-key
                // filter, so it affects only its own row.
                for (int idx = 0; idx < BOCol.Count; idx++)
                    if (BOCol.get_Item(idx).TransType == VALNOLIATransTypeEnum.DeleteZeroRecsOK
                        || BOCol.get_Item(idx).TransType == VALNOLIATransTypeEnum.Delete
                        || BOCol.get_Item(idx).TransType == VALNOLIATransTypeEnum.Update
                        || BOCol.get_Item(idx).TransType == VALNOLIATransTypeEnum.UpdateZeroRecsOK)
                    {
                        if (BOCol.get_Item(idx) is Location)
                            ((Location)BOCol.get_Item(idx)).WhereFilter = LocationDC.WhereFilters.PrimaryKey;
                    }
                // The transaction runs and the log is written only when the form differs from the
                // database; the last-update markers and buffers are refreshed either way.
                if (isInfoModified())
                {
                    BOCol.Execute();
                    LogAdd(BOreg, "Update");
                }
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.updateTableLastUpdate("jalrabexWarehouse");
                JALRABEXUtility.updateTableLastUpdate("jalrabexLocation");
                CurrentAccess.buffer.bfWarehouse.Refresh();
                CurrentAccess.buffer.bfLocation.Refresh();
                LastId = BOreg.iWarehouse_id;

                return base.ItemUpdate();
            }
            catch (Exception e)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(e.Message, "ItemUpdate()");
                return false;
            }
        }

        /// <summary>
        /// Hides the base LogAdd. On insert or update it reloads the warehouse by id so that stored
        /// values are logged. It writes the warehouse row and then its locations under the combined
        /// name "table;location table". The status check ignores case, and a delete stops after the
        /// warehouse row.
        /// </summary>
        private new void LogAdd(Warehouse BO, string sStatus)
        {
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE")
                BO.LoadByPK(BO.iWarehouse_id);

            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sWarehouseCode, BO.DataSet.Tables[0], sStatus);
            if (sStatus.ToUpper() == "DELETE")
                return;
            Location BOlocation = new Location(CurrentAccess.cnPublic);
            BOlocation.sWarehouseCode = BO.sWarehouseCode;
            BOlocation.WhereFilter = LocationDC.WhereFilters.sWarehouseCode;
            BOlocation.Open(false);
            JALRABEXRegLog.InsertRegLog(BO.TableName + ";" + BOlocation.TableName, BO.sWarehouseCode, BOlocation.DataSet.Tables[0], sStatus);
        }

        /// <summary>
        /// Reports a change when the stored warehouse differs from BOreg, or when the stored
        /// locations differ from lstLoc. For example, stored {A "Bay", B "Dock"} and form {A "Bay",
        /// B "Dock 2"} have the same count, 2, but stored B has no exact match, so the result is
        /// true.
        /// </summary>
        private bool isInfoModified()
        {
            bool blnRecordIsDifferent = false;
            Warehouse BOWarehouse = new Warehouse(CurrentAccess.cnPublic);
            BOWarehouse.LoadByPK(BOreg.iWarehouse_id);
            blnRecordIsDifferent = (!JALRABEXUtility.compareDCObjSame(BOWarehouse, this.BOreg));

            if (!blnRecordIsDifferent)
            {
                // compare details for both master & details 
                bool blnChk = false;
                Location BOlocation = new Location(CurrentAccess.cnPublic);
                BOlocation.sWarehouseCode = BOreg.sWarehouseCode;
                BOlocation.WhereFilter = LocationDC.WhereFilters.sWarehouseCode;
                BOlocation.Open(false);

                // A different count means rows were added or removed, so the rows are not compared
                // one by one.
                if (BOlocation.RowCount() == lstLoc.Count)
                {
                    // compare details with new collection of data & DB information
                    while (BOlocation.Read())
                    {
                        blnChk = false;

                        foreach (Location BOl in lstLoc)
                        {
                            // A stored row matches only when both the code and the description are
                            // equal; the comparison is exact and case-sensitive.
                            if (BOlocation.sLocationCode == BOl.sLocationCode && BOlocation.sLocationDescription == BOl.sLocationDescription)
                            {
                                blnChk = true;
                                break;
                            }
                        }
                        // check details with database & form
                        // if different & need to update for master & details
                        if (!blnChk)
                        {
                            blnRecordIsDifferent = true;
                            break;
                        }

                    }
                }
                else
                    blnRecordIsDifferent = true;
            }

            return blnRecordIsDifferent;
        }
        #endregion Toolbar button actions

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, if one was created, before the base
            // form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the controls. The grid column names LocationCode and LocationDescription are the
        /// keys used by every Cells[...] lookup in this form. txtCode forces uppercase and takes at
        /// most 10 characters.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new JALRABEX.Utility.ccTextBox();
            this.lblEmployeeCode = new System.Windows.Forms.Label();
            this.txtCode = new JALRABEX.Utility.ccTextBox();
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.grdLocation = new JALRABEX.Utility.ccDataGridView();
            this.LocationCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LocationDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.tpgDetail.SuspendLayout();
            this.grpEntry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLocation)).BeginInit();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.label1);
            this.tpgDetail.Controls.Add(this.grdLocation);
            this.tpgDetail.Controls.Add(this.ucAuditInfo);
            this.tpgDetail.Controls.Add(this.grpEntry);
            this.tpgDetail.Controls.SetChildIndex(this.grpEntry, 0);
            this.tpgDetail.Controls.SetChildIndex(this.ucAuditInfo, 0);
            this.tpgDetail.Controls.SetChildIndex(this.grdLocation, 0);
            this.tpgDetail.Controls.SetChildIndex(this.label1, 0);
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.lblDescription);
            this.grpEntry.Controls.Add(this.txtDescription);
            this.grpEntry.Controls.Add(this.lblEmployeeCode);
            this.grpEntry.Controls.Add(this.txtCode);
            this.grpEntry.Location = new System.Drawing.Point(5, 5);
            this.grpEntry.Margin = new System.Windows.Forms.Padding(0);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Padding = new System.Windows.Forms.Padding(0);
            this.grpEntry.Size = new System.Drawing.Size(600, 97);
            this.grpEntry.TabIndex = 0;
            this.grpEntry.TabStop = false;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(20, 60);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(71, 16);
            this.lblDescription.TabIndex = 3;
            this.lblDescription.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(132, 57);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDescription.MaxLength = 100;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(450, 23);
            this.txtDescription.TabIndex = 1;
            this.txtDescription.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // lblEmployeeCode
            // 
            this.lblEmployeeCode.AutoSize = true;
            this.lblEmployeeCode.Location = new System.Drawing.Point(20, 20);
            this.lblEmployeeCode.Name = "lblEmployeeCode";
            this.lblEmployeeCode.Size = new System.Drawing.Size(106, 16);
            this.lblEmployeeCode.TabIndex = 2;
            this.lblEmployeeCode.Text = "Warehouse Code";
            // 
            // txtCode
            // 
            this.txtCode.AcceptsTab = true;
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(132, 17);
            this.txtCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCode.MaxLength = 10;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(218, 23);
            this.txtCode.TabIndex = 0;
            this.txtCode.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(648, 6);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 100);
            this.ucAuditInfo.TabIndex = 2;
            // 
            // grdLocation
            // 
            this.grdLocation.AllowUserToResizeColumns = false;
            this.grdLocation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdLocation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LocationCode,
            this.LocationDescription});
            this.grdLocation.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdLocation.Location = new System.Drawing.Point(5, 130);
            this.grdLocation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdLocation.Name = "grdLocation";
            this.grdLocation.RowHeadersWidth = 30;
            this.grdLocation.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdLocation.Size = new System.Drawing.Size(600, 400);
            this.grdLocation.TabIndex = 1;
            // 
            // LocationCode
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.LocationCode.DefaultCellStyle = dataGridViewCellStyle1;
            this.LocationCode.HeaderText = "Location Code";
            this.LocationCode.MaxInputLength = 10;
            this.LocationCode.Name = "LocationCode";
            this.LocationCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LocationDescription
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.LocationDescription.DefaultCellStyle = dataGridViewCellStyle2;
            this.LocationDescription.HeaderText = "Description";
            this.LocationDescription.MaxInputLength = 200;
            this.LocationDescription.Name = "LocationDescription";
            this.LocationDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 16);
            this.label1.TabIndex = 1003;
            this.label1.Text = "Location";
            // 
            // frmWarehouseReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmWarehouseReg";
            this.Text = "Warehouse Registration";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLocation)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
