/*
 * Lets the user collect filter values of one MultiFilterType in a single-column list view and
 * exposes them as a where string. The list starts with the DefaultList items, or a lone All entry
 * if there are none. The header shows Display or a label chosen from Type. The browse button
 * passes the list view, the type name and a DataTable to CommonUtility.ShowCommonBrowse, which may
 * change both. WhereString is rebuilt from the list's current items on every read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    public class ucMultiFilterValue : UserControl
    {
        #region Property
        #region Filter Type
        private MultiFilterType mType;
        /// <summary>
        /// Gets or sets the select data type.
        /// </summary>
        /// <value>
        /// The type of the control.
        /// </value>
        public MultiFilterType Type
        {
            get { return mType; }
            set { mType = value; }
        }
        #endregion

        #region Display
        private string mDisplay;
        /// <summary>
        /// Gets or sets the display.
        /// </summary>
        /// <value>
        /// The display.
        /// </value>
        public string Display
        {
            get { return mDisplay; }
            set
            {
                mDisplay = value;
                // Writes the header at once, so a later change shows immediately; Load only picks
                // a default label while this is null or empty.
                lstView.Columns[0].Text = value;
            }
        }
        #endregion

        #region Where
        private string mWhereString;
        /// <summary>
        /// Gets the where.
        /// </summary>
        /// <value>
        /// The where.
        /// </value>
        public string WhereString
        {
            get { return CommonUtility.GetFilterString(lstView); }
            set { mWhereString = value; }
        }
        #endregion

        #region ListViewControl
        /// <summary>
        /// Gets or sets the list view control.
        /// </summary>
        /// <value>
        /// The list view control.
        /// </value>
        public ListView ListViewControl
        {
            get { return lstView; }
            set { lstView = value; }
        }
        #endregion

        #region DefaultList
        private List<ListViewItem> mDefaultList = new List<ListViewItem>();
        /// <summary>
        /// Gets or sets the default list.
        /// </summary>
        /// <value>
        /// The default list.
        /// </value>
        public List<ListViewItem> DefaultList
        {
            get { return mDefaultList; }
            set
            {
                // The same item objects are stored and shown, and they are changed in place: an
                // item named NULL becomes name NOCODE with text NO JOB, and an item named All gets
                // text All.
                mDefaultList = value;
                lstView.Items.Clear();
                foreach (ListViewItem item in value)
                {
                    if (item.Name == "All")
                    {
                        item.Name = "All";
                        item.Text = item.Name;
                    }
                    else if (item.Name == "NULL")
                    {
                        item.Name = "NOCODE";
                        item.Text = "NO JOB";
                    }
                    lstView.Items.Add(item);
                }
            }
        }
        #endregion
        #endregion

        private DataTable mDataTable;
        private ccButton btnBrowse;
        private ListView lstView;
        private ColumnHeader colBP;

        private IContainer components = null;
        /// <summary>
        /// Initializes a new instance of the <see cref="ucMultiFilterValue"/> class.
        /// </summary>
        public ucMultiFilterValue()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates lstView.
            CommonUtility.InitializeListView(lstView);
            // Passed by ref to the browse, which may replace it with the table it returns.
            mDataTable = new DataTable("Data");
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            CommonUtility.ShowCommonBrowse(lstView, mType.ToString(), ref mDataTable);
            // Refreshed after each browse, so code holding the list view sees the table the latest
            // browse returned.
            lstView.Tag = mDataTable;
        }

        private void ucMultiFilterValue_Load(object sender, EventArgs e)
        {
            if (mDefaultList.Count > 0)
            {
                // Clearing first lets the default items, which the DefaultList setter may already
                // have added, be added again without doubles.
                lstView.Items.Clear();
                foreach (ListViewItem listItem in mDefaultList)
                {
                    lstView.Items.Add(listItem);
                }
            }
            else
            {
                lstView.Items.Clear();
                // With no defaults, the list holds one item named and labelled All.
                ListViewItem tFirstItem = new ListViewItem("All");
                tFirstItem.Name = "All";
                lstView.Items.Add(tFirstItem);
            }

            if (string.IsNullOrEmpty(mDisplay))
            {
                // Types not listed here leave the header text null or empty.
                if (mType == MultiFilterType.Account)
                    mDisplay = "Account";
                else if (mType == MultiFilterType.Job)
                    mDisplay = "Job";
                else if (mType == MultiFilterType.BP)
                    mDisplay = "Business Partner";
                else if (mType == MultiFilterType.Employee)
                    mDisplay = "Employee";
                else if (mType == MultiFilterType.Item)
                    mDisplay = "Item";
                else if (mType == MultiFilterType.LeadsStatus)
                    mDisplay = "Leads Status";
                else if (mType == MultiFilterType.Campaign)
                    mDisplay = "Campaign";
            }

            lstView.Columns[0].Text = mDisplay;
        }

        private void lstView_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the single column 4 pixels narrower than the list, clamped at 0; the designer
            // width of 301 gives 297.
            lstView.Columns[0].Width = lstView.Width < 4 ? 0 : lstView.Width - 4;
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
            this.lstView = new System.Windows.Forms.ListView();
            this.colBP = new System.Windows.Forms.ColumnHeader();
            this.btnBrowse = new JALRABEX.Utility.ccButton();
            this.SuspendLayout();
            // 
            // lstView
            // 
            this.lstView.AllowColumnReorder = true;
            this.lstView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lstView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colBP});
            this.lstView.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstView.Location = new System.Drawing.Point(3, 3);
            this.lstView.Name = "lstView";
            this.lstView.ShowItemToolTips = true;
            this.lstView.Size = new System.Drawing.Size(301, 169);
            this.lstView.TabIndex = 1028;
            this.lstView.UseCompatibleStateImageBehavior = false;
            this.lstView.View = System.Windows.Forms.View.Details;
            this.lstView.SizeChanged += new System.EventHandler(this.lstView_SizeChanged);
            // 
            // colBP
            // 
            this.colBP.Text = "Business Partner";
            this.colBP.Width = 297;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnBrowse.ImageDisabled = "";
            this.btnBrowse.ImageMouseEnter = "";
            this.btnBrowse.ImageMouseLeave = "";
            this.btnBrowse.Location = new System.Drawing.Point(310, 139);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(36, 34);
            this.btnBrowse.TabIndex = 1029;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // ucMultiFilterValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lstView);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucMultiFilterValue";
            this.Size = new System.Drawing.Size(349, 177);
            this.Load += new System.EventHandler(this.ucMultiFilterValue_Load);
            this.ResumeLayout(false);

		}
	}
}
