/*
 * A Windows Forms user control that lets a user pick a source document from a tree, view its rows
 * in a grid, and import its header, all rows or selected rows. InitaliseControl must run first: it
 * stores the form and type codes, builds grid columns from the table for the type, and sets the
 * IFucDocuImport callback that the button, list and text handlers call. For most types the tree
 * comes from IFimport.Import_Click, and clicking a node gets a DataSet from
 * IFimport.lstView_Click, which populateGrid binds. For "RV" and "PV" the tree instead holds four
 * fixed nodes whose Tag is the id passed back, and the count box and combo are disabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    public class ucDocuImport : UserControl, IFdisplayucControl
    {
        /// <summary>
        /// Callback for the import actions, set by InitaliseControl; handlers that call through it
        /// throw a NullReferenceException if it is still null.
        /// </summary>
        private IFucDocuImport IFimport = null;

        private string sForm = "";
        /// <summary>
        /// Document type code; it picks the column table in CreateGridColumn and the "RV"/"PV"
        /// branches in the handlers.
        /// </summary>
        private string sType = "";

        private ccComboBox cboType;
        private ccTextBox txtNum;
        private ccTextBox txtSearch;
        private System.Windows.Forms.TreeView lstView;
        private System.Windows.Forms.Button btnImportDetail;
        private System.Windows.Forms.Button btnImportDetails;
        private System.Windows.Forms.Button btnImportHeader;
        private System.Windows.Forms.Button btnBack;
        private ccDataGridView grdImport;
        private System.Windows.Forms.Button btnDistribution;
        private System.Windows.Forms.Button btnBatch;

        /// <summary>
        /// Format for the amount columns. CreateColumn applies it when InitaliseControl runs, and
        /// populateGrid applies it again on every bind, so later changes take effect on the next
        /// bind.
        /// </summary>
        public string sFormat = "";

        /// <summary>
        /// Column tables, one entry per column as "Name|Header"; a leading "!" hides the column.
        /// Names must match the DataSet column names bound in populateGrid.
        /// </summary>
        private string[] IV = new string[] { 
            "!ImportLine|Line" , "!ImportNum|Reference" , "ImportSN|S/N" , "ImportItem|Item" , "ImportLot|Lot No." , "ImportDescription|Description" , "ImportQty|Qty" , "ImportPrice|Unit Price" , "ImportTPrice|Price" , "ImportOutstandQty|Outstanding Quantity" , "ImportOutstandTPrice|Outstanding Price"
            , "ImportUOM|UOM" , "ImportDiscPct|Discount %" , "ImportDiscAmt|Discount" , "ImportTax|Tax" , "ImportJob|Job" , "ImportWarehouse|Warehouse"
            , "ImportLocation|Location" , "ImportOutstandDiscAmt|Outstanding Discount" , "!ImportIsRemark|IsRemark" , "ImportRemark|Remark" , "ImportRefDocu|RefDocu"
        };
        private string[] DO = new string[] { 
            "!ImportLine|Line" , "!ImportNum|Reference" , "ImportSN|S/N" , "ImportItem|Item" , "ImportDescription|Description" , "ImportQty|Qty" 
            , "ImportPrice|Unit Price" , "ImportUOM|UOM" , "ImportTPrice|Price" , "ImportOutstandQty|Outstanding Quantity" , "ImportOutstandTPrice|Outstanding Price"
            , "ImportDiscPct|Discount %" , "ImportDiscAmt|Discount" , "ImportTax|Tax" , "ImportJob|Job" , "ImportOutstandDiscAmt|Outstanding Discount"
            , "!ImportIsRemark|IsRemark" , "ImportRemark|Remark"
        };
        private string[] PI = new string[] { 
            "ImportSN|S/N" , "ImportItem|Item" , "ImportDescription|Description" , "ImportQty|Qty" , "ImportPrice|Unit Price" , "ImportUOM|UOM" , "ImportTPrice|Price" 
            , "ImportDiscPct|Discount %" , "ImportDiscAmt|Discount" , "ImportTax|Tax" , "ImportJob|Job" , "ImportRemark|Remark" , "!ImportIsRemark|IsRemark"
        };
        private string[] PO = new string[] { 
            "ImportSN|S/N" , "ImportItem|Item" , "ImportDescription|Description" , "ImportQty|Qty" , "ImportUOM|UOM" , "ImportJob|Job" , "!ImportIsRemark|IsRemark" , "ImportRemark|Remark"
        };
        private string[] RO = new string[] { 
            "!ImportLine|Line" , "!ImportNum|Reference" , "ImportSN|S/N" , "ImportItem|Item" , "ImportDescription|Description" , "ImportQty|Qty" , "ImportPrice|Unit Price" , "ImportUOM|UOM" 
            , "ImportTPrice|Price" , "ImportOutstandQty|Outstanding Quantity" , "ImportOutstandTPrice|Outstanding Price"
            , "ImportTax|Tax" , "ImportJob|Job" , "!ImportIsRemark|IsRemark" , "ImportRemark|Remark"
        };
        private string[] SI = new string[] { 
            "!ImportLine|Line" , "!ImportNum|Reference" , "ImportSN|S/N" , "ImportItem|Item" , "ImportLot|Lot No." , "ImportDescription|Description" , "ImportQty|Qty" , "ImportPrice|Unit Price" 
            , "ImportTPrice|Price" , "ImportOutstandQty|Outstanding Quantity" , "ImportOutstandTPrice|Outstanding Price"
            , "ImportUOM|UOM" , "ImportTax|Tax" , "ImportJob|Job" , "ImportWarehouse|Warehouse"
            , "ImportLocation|Location" , "!ImportIsRemark|IsRemark" , "ImportRemark|Remark" , "ImportRefDocu|RefDocu"
        };
        /// <summary>
        /// Shared by both "RV" and "PV" in CreateGridColumn.
        /// </summary>
        private string[] RP = new string[] { 
            "!ImportType|Type" , "!ImportAccountx|Account" , "ImportDate|Date" , "ImportDue|Due" , "ImportDocu|Document" , "ImportRef|Reference" , "ImportJob|Job" , "ImportAmount|Amount"
            , "ImportOutstandAmt|Outstanding Amount" , "ImportCurrency|Currency" , "ImportExchange|Exchange Rate"
        };

        private DisplayucControlType displayucControlType = DisplayucControlType.Normal;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The combo gets a single item here, so InitaliseControl can safely select index 0.
        /// </summary>
        public ucDocuImport(Color c)
        {
            InitializeComponent();
            this.BackColor = c;
            cboType.Items.Add(new JALRABEXListItem(0, "Records"));
        }

        public void InitaliseControl(IFucDocuImport IFimport, bool bHeader, string sForm, string sType, Color c)
        {
            this.BackColor = c;
            this.sForm = sForm;
            this.sType = sType;

            // bHeader decides whether "Add Header Info" is offered at all.
            btnImportHeader.Visible = bHeader;
            cboType.SelectedIndex = 0;

            this.IFimport = IFimport;

            // Columns are added here, and populateGrid later binds to them by name.
            CreateGridColumn();
            grdImport.InitialiseGrid(sForm);

            if (sType == "IV")
                btnBatch.Visible = true;
            else
                btnBatch.Visible = false;

            if (sType == "RV" || sType == "PV")
                btnDistribution.Visible = true;
            else
                btnDistribution.Visible = false;

            // For "RV"/"PV" the tree is a fixed list, not a search result. Tags are not in node
            // order ("Docu Outstanding" is 1, "Docu Cleared" is 0); the Tag is the id passed to
            // lstView_Click and, through getImportingDocument, the document key.
            if (sType == "RV" || sType == "PV")
            {
                txtNum.Enabled = false;
                cboType.Enabled = false;

                TreeNode[] t = new TreeNode[4];
                t[0] = new TreeNode("Docu Outstanding");
                t[0].Tag = 1;
                t[1] = new TreeNode("Docu Cleared");
                t[1].Tag = 0;
                t[2] = new TreeNode("Other Outstanding");
                t[2].Tag = 2;
                t[3] = new TreeNode("Other Cleared");
                t[3].Tag = 3;
                lstView.Nodes.AddRange(t);
            }
        }

        /// <summary>
        /// Any type code not listed adds no columns, so the grid has nothing for populateGrid to
        /// bind by name.
        /// </summary>
        private void CreateGridColumn()
        {
            switch (sType)
            {
                case "IV":
                    CreateColumn(IV);
                    break;
                case "DO":
                    CreateColumn(DO);
                    break;
                case "PI":
                    CreateColumn(PI);
                    break;
                case "PO":
                    CreateColumn(PO);
                    break;
                case "RO":
                    CreateColumn(RO);
                    break;
                case "SI":
                    CreateColumn(SI);
                    break;
                case "RV":
                case "PV":
                    CreateColumn(RP);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Splits each entry at its first "|". For "!ImportLine|Line", iPos is 11, so the name is
        /// "!ImportLine" and the header "Line"; the "!" is then stripped, giving a hidden
        /// "ImportLine" column. An entry without "|" makes iPos -1 and Substring throws.
        /// </summary>
        private void CreateColumn(string[] sCols)
        {
            string sName;
            string sHeader;
            int iPos;
            bool bVisible;

            int iNum = sCols.Length;

            foreach (string sCol in sCols)
            {
                iPos = sCol.IndexOf("|");
                sName = sCol.Substring(0, iPos);
                sHeader = sCol.Substring(iPos + 1);
                bVisible = true;

                if (sName.Substring(0, 1) == "!")
                {
                    sName = sName.Substring(1);
                    bVisible = false;
                }

                DataGridViewColumn dg = new DataGridViewTextBoxColumn();
                dg.Name = sName;
                dg.HeaderText = sHeader;
                dg.Width = 100;
                dg.Visible = bVisible;
                dg.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;

                // Unit price shows 2 to 6 decimals (1234.5 gives "1,234.50"). Discount percent
                // always shows 2, and quantities show at most 1, with no point for whole numbers
                // (1500 gives "1,500", 1500.44 gives "1,500.4").
                if (sName == "ImportPrice")
                    dg.DefaultCellStyle.Format = "#,##0.00####";
                else if (sName == "ImportDiscPct")
                    dg.DefaultCellStyle.Format = "#,##0.00";
                else if (sName == "ImportQty" || sName == "ImportOutstandQty")
                    dg.DefaultCellStyle.Format = "#,##0.#";
                else if (sName == "ImportTPrice" || sName == "ImportDiscAmt" || sName == "ImportOutstandTPrice" || sName == "ImportOutstandDiscAmt")
                    dg.DefaultCellStyle.Format = sFormat;

                grdImport.Columns.Add(dg);
            }
        }

        /// <summary>
        /// Rebuilds the tree from the search text, the count box (passed to JALRABEXConvert.ToInt32
        /// with 1 as its second argument) and the combo value. The grid is cleared because its rows
        /// belonged to a node that is now gone.
        /// </summary>
        public void RefreshImportList()
        {
            lstView.Nodes.Clear();
            lstView.Nodes.AddRange(IFimport.Import_Click(txtSearch.Text, JALRABEXConvert.ToInt32(txtNum.Text, 1), JALRABEXCombobox.GetSelectedValue(cboType)));
            grdImport.DataSource = null;
        }

        /// <summary>
        /// Used for "RV"/"PV", where the tree is fixed, so only the grid is reset.
        /// </summary>
        public void RefreshImportGrid()
        {
            grdImport.DataSource = null;
        }

        /// <summary>
        /// For "RV"/"PV" the search text filters rows of the selected fixed node, so the grid is
        /// queried again; with no node selected nothing happens. Other types search the tree
        /// instead.
        /// </summary>
        private void txtSearch_Validated(object sender, EventArgs e)
        {
            if (sType == "RV" || sType == "PV")
            {
                if (lstView.SelectedNode == null)
                    return;

                DataSet ds = IFimport.lstView_Click("", JALRABEXConvert.ToInt32(lstView.SelectedNode.Tag), txtSearch.Text);
                populateGrid(ds);
            }
            else
                RefreshImportList();
        }

        private void txtNum_Validated(object sender, EventArgs e)
        {
            if (sType == "RV" || sType == "PV")
                RefreshImportGrid();
            else
                RefreshImportList();
        }

        private void cboType_Validated(object sender, EventArgs e)
        {
            if (sType == "RV" || sType == "PV")
                RefreshImportGrid();
            else
                RefreshImportList();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            IFimport.Back_Click();
        }

        private void lstView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Selects the clicked node first, because getImportingDocument and the import buttons
            // read SelectedNode rather than the event's node.
            lstView.SelectedNode = e.Node;

            DataSet ds;
            if (sType == "PV" || sType == "RV")
                ds = IFimport.lstView_Click("", JALRABEXConvert.ToInt32(e.Node.Tag), txtSearch.Text);
            else
                ds = IFimport.lstView_Click(getImportingDocument(), JALRABEXConvert.ToInt32(e.Node.Tag), txtSearch.Text);

            populateGrid(ds);
        }

        /// <summary>
        /// Binds the first table of ds, so ds must hold at least one table. AutoGenerateColumns is
        /// off, so only columns made by CreateColumn are shown, and each table column name must
        /// match one of them for the Columns[name] lookup.
        /// </summary>
        public void populateGrid(DataSet ds)
        {
            grdImport.AutoGenerateColumns = false;
            grdImport.DataSource = ds;
            grdImport.DataMember = ds.Tables[0].TableName;
            foreach (DataColumn dc in ds.Tables[0].Columns)
            {
                grdImport.Columns[dc.ColumnName].DataPropertyName = dc.ColumnName;
                if (dc.ColumnName == "ImportTPrice" || dc.ColumnName == "ImportDiscAmt" || dc.ColumnName == "ImportOutstandTPrice" || dc.ColumnName == "ImportOutstandDiscAmt")
                    grdImport.Columns[dc.ColumnName].DefaultCellStyle.Format = sFormat;
            }

            // "Add All Rows" is enabled only when the bound table has rows.
            if (grdImport.RowCount == 0)
            {
                btnImportDetails.Enabled = false;
                btnImportDetails.Enabled = false;
            }
            else
            {
                btnImportDetails.Enabled = true;
                btnImportDetails.Enabled = true;
            }
        }

        /// <summary>
        /// Binds the same way as the single-argument overload.
        /// </summary>
        public void populateGrid(DataSet ds, string sCurrency)
        {
            grdImport.AutoGenerateColumns = false;
            grdImport.DataSource = ds;
            grdImport.DataMember = ds.Tables[0].TableName;
            foreach (DataColumn dc in ds.Tables[0].Columns)
            {
                grdImport.Columns[dc.ColumnName].DataPropertyName = dc.ColumnName;
                if (dc.ColumnName == "ImportTPrice" || dc.ColumnName == "ImportDiscAmt" || dc.ColumnName == "ImportOutstandTPrice" || dc.ColumnName == "ImportOutstandDiscAmt")
                    grdImport.Columns[dc.ColumnName].DefaultCellStyle.Format = sFormat;
            }

            if (grdImport.RowCount == 0)
            {
                btnImportDetails.Enabled = false;
                btnImportDetails.Enabled = false;
            }
            else
            {
                btnImportDetails.Enabled = true;
                btnImportDetails.Enabled = true;
            }
        }

        private void btnImportHeader_Click(object sender, EventArgs e)
        {
            // Needs a selected node with a Tag; the document key comes from getImportingDocument
            // and the id from the node's own Tag.
            if (lstView.SelectedNode == null)
                return;
            if (lstView.SelectedNode.Tag == null)
                return;

            IFimport.ImportHeader_Click(getImportingDocument(), JALRABEXConvert.ToInt32(lstView.SelectedNode.Tag));
        }

        private void btnImportDetails_Click(object sender, EventArgs e)
        {
            if (grdImport.Rows.Count == 0)
                return;

            // Sends every grid row. The id is the selected node's Tag, so a node must be selected.
            IFimport.ImportDetails_Click(getImportingDocument(), JALRABEXConvert.ToInt32(lstView.SelectedNode.Tag), grdImport.Rows);
        }

        /// <summary>
        /// Lets a caller import all current grid rows with its own type and id instead of reading
        /// them from the tree.
        /// </summary>
        public void importDetails(string type, int id)
        {
            if (grdImport.Rows.Count == 0)
                return;

            IFimport.ImportDetails_Click(type, id, grdImport.Rows);
        }

        private void btnImportDetail_Click(object sender, EventArgs e)
        {
            if (grdImport.SelectedRows.Count == 0)
                return;

            // Walks Rows rather than SelectedRows, so the list keeps the grid's row order.
            List<DataGridViewRow> lstDG = new List<DataGridViewRow>();
            foreach (DataGridViewRow dr in grdImport.Rows)
            {
                if (dr.Selected)
                    lstDG.Add(dr);
            }

            IFimport.ImportDetail_Click(getImportingDocument(), JALRABEXConvert.ToInt32(lstView.SelectedNode.Tag), lstDG);
        }

        private void btnDistribution_Click(object sender, EventArgs e)
        {
            IFimport.btnDistribution_Click(grdImport.Rows);
        }

        private void btnBatch_Click(object sender, EventArgs e)
        {
            IFimport.btnBatch_Click();
        }

        /// <summary>
        /// For "RV"/"PV" this returns the node's own Tag as text ("2" for "Other Outstanding").
        /// Otherwise it returns the parent node's Tag, or "" for a top-level node. SelectedNode
        /// must not be null.
        /// </summary>
        private string getImportingDocument()
        {
            string sResult = "";

            if (sType == "PV" || sType == "RV")
                sResult = lstView.SelectedNode.Tag.ToString();
            else
            {
                if (lstView.SelectedNode.Parent != null)
                    sResult = lstView.SelectedNode.Parent.Tag.ToString();
            }

            return sResult;
        }

        /// <summary>
        /// Looks for the row whose sCtrlName equals this control's Name and reads its sCtrlType.
        /// The local sType shadows the field. "HIDE", matched in any case, hides the control;
        /// anything else, including no matching row, shows it.
        /// </summary>
        public void InitialiseControl(DataSet ds)
        {
            string sType = "";
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (dr["sCtrlName"].ToString() == this.Name)
                {
                    sType = dr["sCtrlType"].ToString();
                    break;
                }
            }

            switch (sType.ToUpper())
            {
                case "HIDE":
                    this.setDisplayControlType(DisplayucControlType.Hide);
                    break;
                default:
                    this.setDisplayControlType(DisplayucControlType.Normal);
                    break;
            }

        }

        /// <summary>
        /// The stored type and Visible are always set together, so they cannot disagree.
        /// </summary>
        public void setDisplayControlType(DisplayucControlType displayControlType)
        {
            displayucControlType = displayControlType;

            if (displayucControlType == DisplayucControlType.Hide)
                this.Visible = false;
            else
                this.Visible = true;
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the count box starts at "10", and the grid is read-only with full-row
        /// selection, so btnImportDetail works on whole rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstView = new System.Windows.Forms.TreeView();
            this.btnImportDetail = new System.Windows.Forms.Button();
            this.btnImportDetails = new System.Windows.Forms.Button();
            this.btnImportHeader = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnDistribution = new System.Windows.Forms.Button();
            this.btnBatch = new System.Windows.Forms.Button();
            this.grdImport = new JALRABEX.Utility.ccDataGridView();
            this.cboType = new JALRABEX.Utility.ccComboBox();
            this.txtNum = new JALRABEX.Utility.ccTextBox();
            this.txtSearch = new JALRABEX.Utility.ccTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.grdImport)).BeginInit();
            this.SuspendLayout();
            // 
            // lstView
            // 
            this.lstView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstView.HideSelection = false;
            this.lstView.Location = new System.Drawing.Point(5, 5);
            this.lstView.Name = "lstView";
            this.lstView.Size = new System.Drawing.Size(150, 162);
            this.lstView.TabIndex = 0;
            this.lstView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.lstView_NodeMouseClick);
            // 
            // btnImportDetail
            // 
            this.btnImportDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImportDetail.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportDetail.Location = new System.Drawing.Point(412, 195);
            this.btnImportDetail.Name = "btnImportDetail";
            this.btnImportDetail.Size = new System.Drawing.Size(120, 27);
            this.btnImportDetail.TabIndex = 7;
            this.btnImportDetail.Text = "Add Selected Row";
            this.btnImportDetail.UseVisualStyleBackColor = true;
            this.btnImportDetail.Click += new System.EventHandler(this.btnImportDetail_Click);
            // 
            // btnImportDetails
            // 
            this.btnImportDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImportDetails.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportDetails.Location = new System.Drawing.Point(286, 195);
            this.btnImportDetails.Name = "btnImportDetails";
            this.btnImportDetails.Size = new System.Drawing.Size(120, 27);
            this.btnImportDetails.TabIndex = 6;
            this.btnImportDetails.Text = "Add All Rows";
            this.btnImportDetails.UseVisualStyleBackColor = true;
            this.btnImportDetails.Click += new System.EventHandler(this.btnImportDetails_Click);
            // 
            // btnImportHeader
            // 
            this.btnImportHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImportHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportHeader.Location = new System.Drawing.Point(160, 195);
            this.btnImportHeader.Name = "btnImportHeader";
            this.btnImportHeader.Size = new System.Drawing.Size(120, 27);
            this.btnImportHeader.TabIndex = 5;
            this.btnImportHeader.Text = "Add Header Info";
            this.btnImportHeader.UseVisualStyleBackColor = true;
            this.btnImportHeader.Click += new System.EventHandler(this.btnImportHeader_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Location = new System.Drawing.Point(935, 195);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(60, 27);
            this.btnBack.TabIndex = 8;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnDistribution
            // 
            this.btnDistribution.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDistribution.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDistribution.Location = new System.Drawing.Point(538, 195);
            this.btnDistribution.Name = "btnDistribution";
            this.btnDistribution.Size = new System.Drawing.Size(120, 27);
            this.btnDistribution.TabIndex = 9;
            this.btnDistribution.Text = "Auto Distribution";
            this.btnDistribution.UseVisualStyleBackColor = true;
            this.btnDistribution.Click += new System.EventHandler(this.btnDistribution_Click);
            // 
            // btnBatch
            // 
            this.btnBatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBatch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBatch.Location = new System.Drawing.Point(809, 195);
            this.btnBatch.Name = "btnBatch";
            this.btnBatch.Size = new System.Drawing.Size(120, 27);
            this.btnBatch.TabIndex = 10;
            this.btnBatch.Text = "Batch Import";
            this.btnBatch.UseVisualStyleBackColor = true;
            this.btnBatch.Click += new System.EventHandler(this.btnBatch_Click);
            // 
            // grdImport
            // 
            this.grdImport.AllowUserToAddRows = false;
            this.grdImport.AllowUserToDeleteRows = false;
            this.grdImport.AllowUserToResizeColumns = false;
            this.grdImport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdImport.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdImport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdImport.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdImport.Location = new System.Drawing.Point(161, 5);
            this.grdImport.Name = "grdImport";
            this.grdImport.ReadOnly = true;
            this.grdImport.RowHeadersWidth = 30;
            this.grdImport.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdImport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdImport.Size = new System.Drawing.Size(834, 162);
            this.grdImport.TabIndex = 1;
            // 
            // cboType
            // 
            this.cboType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(61, 200);
            this.cboType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(95, 21);
            this.cboType.TabIndex = 4;
            this.cboType.Validated += new System.EventHandler(this.cboType_Validated);
            // 
            // txtNum
            // 
            this.txtNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtNum.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNum.Location = new System.Drawing.Point(5, 200);
            this.txtNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNum.MaxLength = 20;
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(50, 21);
            this.txtNum.TabIndex = 3;
            this.txtNum.Text = "10";
            this.txtNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNum.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Number;
            this.txtNum.Validated += new System.EventHandler(this.txtNum_Validated);
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearch.Location = new System.Drawing.Point(5, 175);
            this.txtSearch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSearch.MaxLength = 20;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(150, 21);
            this.txtSearch.TabIndex = 2;
            this.txtSearch.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtSearch.Validated += new System.EventHandler(this.txtSearch_Validated);
            // 
            // ucDocuImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnBatch);
            this.Controls.Add(this.btnDistribution);
            this.Controls.Add(this.grdImport);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.txtNum);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.lstView);
            this.Controls.Add(this.btnImportDetail);
            this.Controls.Add(this.btnImportDetails);
            this.Controls.Add(this.btnImportHeader);
            this.Controls.Add(this.btnBack);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucDocuImport";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(1000, 225);
            ((System.ComponentModel.ISupportInitialize)(this.grdImport)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
