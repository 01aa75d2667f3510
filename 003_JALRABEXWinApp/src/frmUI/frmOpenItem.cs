/*
 * Lists the current company's open items in a grid, lets the user tick rows to delete, and prints
 * the list. Form_Load calls FormShow, which queries jalrabexOpenItem and copies each row into the
 * in-memory DataSet ds. Dates become yyyy-MM-dd text and amounts are formatted for the company
 * currency before ds is bound to the grid. The Update button deletes the ticked ids and calls
 * FormShow again. Print sends the same ds to the report, so the printout shows exactly what the
 * grid holds.
 */
using Microsoft.Reporting.WinForms;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmUI
{
    public class frmOpenItem : ccForm
    {
        private ccDataGridView grdOpenItem;
        private Button btnUpdate;
        private DataGridViewTextBoxColumn DetailId;
        private DataGridViewCheckBoxColumn DetailDelete;
        private DataGridViewTextBoxColumn DetailAccount;
        private DataGridViewTextBoxColumn DetailPDate;
        private DataGridViewTextBoxColumn DetailDate;
        private DataGridViewTextBoxColumn DetailDocument;
        private DataGridViewTextBoxColumn DetailAmount;
        private ccButton btnPrint;

        /// <summary>
        /// One table whose column names match the grid columns. DetailDelete carries a Boolean
        /// suffix for the check box and the others have none. Both the grid binding and printing
        /// use it, and FormShow refills it on each call.
        /// </summary>
        DataSet ds = JALRABEXUtility.createDataSet(new string[] { "DetailId",
                                                              "DetailDelete|Boolean",
                                                              "DetailAccount",
                                                              "DetailPDate",
                                                              "DetailDate",
                                                              "DetailDocument",
                                                              "DetailAmount"
        });

        private System.ComponentModel.IContainer components = null;

        #region "Initialization"

        public frmOpenItem()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            FormInit();
            FormShow();

            this.Cursor = Cursors.Default;
        }

        private void FormInit()
        {
            btnPrint.Initialise();
        }

        #endregion

        #region "FormShow"

        private void FormShow()
        {
            //
            // Select Transaction
            //
            String sSql = "SELECT * FROM jalrabexOpenItem WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode ?? "").Replace("'", "''") + "' ";
            // Rows are added to ds in this order, so the grid and the report list items by post
            // date, then by document number.
            sSql += "ORDER BY dtGLPostDate, sDocuNum";
            DataTable dtblMain = JALRABEXUtility.getDataTable(sSql, false);

            String sValueFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);

            // Clearing first stops a reload after a delete from doubling the rows. The grid is
            // bound to this same table.
            ds.Tables[0].Rows.Clear();
            foreach (DataRow drRow in dtblMain.Rows)
            {
                DataRow row = ds.Tables[0].Rows.Add();
                row["DetailId"] = drRow["iOpenItem_id"];
                row["DetailDelete"] = false;
                row["DetailAccount"] = drRow["sChartCode"];
                // Both dates are stored as text holding only the date, so the grid and the report
                // show no time part.
                row["DetailPDate"] = JALRABEXConvert.ToDateTime(drRow["dtGLPostDate"]).ToString("yyyy-MM-dd");
                row["DetailDate"] = JALRABEXConvert.ToDateTime(drRow["dtGLDate"]).ToString("yyyy-MM-dd");
                row["DetailDocument"] = drRow["sDocuNum"];
                row["DetailAmount"] = JALRABEXConvert.ToDecimal(drRow["nAAmt"]).ToString(sValueFormat);
            }

            //
            // Masterview Transaction
            //
            grdOpenItem.AutoGenerateColumns = false;

            // With AutoGenerateColumns off, only these seven designer columns appear, each bound
            // to the ds column of the same name. DetailId is hidden but still carries the key used
            // for deletion.
            grdOpenItem.Columns["DetailId"].DataPropertyName = "DetailId";
            grdOpenItem.Columns["DetailDelete"].DataPropertyName = "DetailDelete";
            grdOpenItem.Columns["DetailAccount"].DataPropertyName = "DetailAccount";
            grdOpenItem.Columns["DetailPDate"].DataPropertyName = "DetailPDate";
            grdOpenItem.Columns["DetailDate"].DataPropertyName = "DetailDate";
            grdOpenItem.Columns["DetailDocument"].DataPropertyName = "DetailDocument";
            grdOpenItem.Columns["DetailAmount"].DataPropertyName = "DetailAmount";
            grdOpenItem.DataSource = ds;
            grdOpenItem.DataMember = ds.Tables[0].TableName;
        }

        #endregion

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            List<int> CSArrayList = new List<int>();
            // Ids come from the grid cells of ticked rows, not from the database.
            foreach (DataGridViewRow dgvrGridRow in grdOpenItem.Rows)
            {
                if (JALRABEXConvert.ToBoolean(dgvrGridRow.Cells["DetailDelete"].Value))
                    CSArrayList.Add(JALRABEXConvert.ToInt32(dgvrGridRow.Cells["DetailId"].Value));
            }

            // Returning here when nothing is ticked avoids sending an empty "IN ()" list.
            if (CSArrayList.Count == 0)
                return;

            // Builds a list such as "(3, 7, 12)". Each id passed through ToInt32, so only digits,
            // commas and spaces go into the SQL.
            String sList = "(";
            foreach (int it in CSArrayList)
            {
                if (sList == "(")
                    sList += it.ToString();
                else
                    sList += ", " + it.ToString();
            }
            sList += ")";

            string sSql = "DELETE FROM jalrabexOpenItem WHERE iOpenItem_id IN " + sList;
            // The delete runs with no confirmation. The FormShow that follows reloads the grid, so
            // every tick is cleared.
            JALRABEXUtility.executeSqlQuery(sSql);

            FormShow();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The decimal format is worked out from the same company currency as the grid amounts,
            // but the amounts in ds are already formatted text.
            ReportParameter[] rptParameters = new ReportParameter[3];
            rptParameters[0] = new ReportParameter("Company", CurrentAccess.sCompanyName, false);
            rptParameters[1] = new ReportParameter("Title", "Open Item Report", false);
            rptParameters[2] = new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false);

            // The report definition is read from the Reports folder under the bin path, and ds is
            // supplied as data source dtOpenItem.
            JALRABEXPrint frmPrint = new JALRABEXPrint(CurrentAccess.sBinPath + "\\Reports\\rptOpenItem.rdlc", "dtOpenItem", ds, rptParameters);
            frmPrint.StartPosition = FormStartPosition.CenterScreen;
            frmPrint.ShowDialog();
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

        /// <summary>
        /// The grid is in Lock mode and users cannot add or delete rows in it. The Delete check box
        /// and the Update button are the only way to remove items.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.grdOpenItem = new ccDataGridView();
            this.DetailId = new DataGridViewTextBoxColumn();
            this.DetailDelete = new DataGridViewCheckBoxColumn();
            this.DetailAccount = new DataGridViewTextBoxColumn();
            this.DetailPDate = new DataGridViewTextBoxColumn();
            this.DetailDate = new DataGridViewTextBoxColumn();
            this.DetailDocument = new DataGridViewTextBoxColumn();
            this.DetailAmount = new DataGridViewTextBoxColumn();
            this.btnUpdate = new Button();
            this.btnPrint = new ccButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdOpenItem)).BeginInit();
            this.SuspendLayout();
            // 
            // grdOpenItem
            // 
            this.grdOpenItem.AllowUserToAddRows = false;
            this.grdOpenItem.AllowUserToDeleteRows = false;
            this.grdOpenItem.AllowUserToResizeColumns = false;
            this.grdOpenItem.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdOpenItem.Columns.AddRange(new DataGridViewColumn[] {
            this.DetailId,
            this.DetailDelete,
            this.DetailAccount,
            this.DetailPDate,
            this.DetailDate,
            this.DetailDocument,
            this.DetailAmount});
            this.grdOpenItem.DataGridViewMode = ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdOpenItem.Dock = DockStyle.Top;
            this.grdOpenItem.Location = new System.Drawing.Point(0, 0);
            this.grdOpenItem.Name = "grdOpenItem";
            this.grdOpenItem.RowHeadersVisible = false;
            this.grdOpenItem.Size = new System.Drawing.Size(994, 572);
            this.grdOpenItem.TabIndex = 0;
            // 
            // DetailId
            // 
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.TopLeft;
            this.DetailId.DefaultCellStyle = dataGridViewCellStyle1;
            this.DetailId.HeaderText = "Id";
            this.DetailId.Name = "DetailId";
            this.DetailId.Visible = false;
            // 
            // DetailDelete
            // 
            this.DetailDelete.HeaderText = "Delete";
            this.DetailDelete.Name = "DetailDelete";
            // 
            // DetailAccount
            // 
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.TopLeft;
            this.DetailAccount.DefaultCellStyle = dataGridViewCellStyle2;
            this.DetailAccount.HeaderText = "Account";
            this.DetailAccount.Name = "DetailAccount";
            this.DetailAccount.Resizable = DataGridViewTriState.True;
            this.DetailAccount.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailPDate
            // 
            this.DetailPDate.HeaderText = "Post Date";
            this.DetailPDate.Name = "DetailPDate";
            // 
            // DetailDate
            // 
            this.DetailDate.HeaderText = "Date";
            this.DetailDate.Name = "DetailDate";
            // 
            // DetailDocument
            // 
            this.DetailDocument.HeaderText = "Document";
            this.DetailDocument.Name = "DetailDocument";
            // 
            // DetailAmount
            // 
            this.DetailAmount.HeaderText = "Amount";
            this.DetailAmount.Name = "DetailAmount";
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnUpdate.Location = new System.Drawing.Point(902, 579);
            this.btnUpdate.Margin = new Padding(3, 4, 3, 4);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(80, 80);
            this.btnUpdate.TabIndex = 1014;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnPrint.ImageDisabled = "";
            this.btnPrint.ImageMouseEnter = "PrintRO";
            this.btnPrint.ImageMouseLeave = "Print";
            this.btnPrint.Location = new System.Drawing.Point(12, 579);
            this.btnPrint.Margin = new Padding(3, 4, 3, 4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(80, 80);
            this.btnPrint.TabIndex = 1015;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // frmOpenItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 672);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.grdOpenItem);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 5, 3, 5);
            this.MinimizeBox = false;
            this.Name = "frmOpenItem";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Open Item";
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdOpenItem)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
