/*
 * Lets the user browse each table of a DataSet in a grid, choosing the table by name in a combo
 * box, and shows the query at the same position in the query list. The list must line up with
 * ds.Tables by index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDataSample : Utility.ccForm
    {
        private DataSet ds;
        private List<Utility.JALRABEXListItemString> queries;

        public frmDataSample(DataSet ds, List<Utility.JALRABEXListItemString> lstQuery)
        {
            InitializeComponent();
            this.ds = ds;
            this.queries = lstQuery;
        }

        private void Form_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            FormInit();
            Cursor = Cursors.Default;
        }

        private void FormInit()
        {
            foreach (DataTable dt in ds.Tables)
                cboData.Items.Add(dt.TableName);
            // Setting the index raises SelectedIndexChanged, which binds the first table; a
            // DataSet with no tables makes this line throw.
            cboData.SelectedIndex = 0;
        }

        private void loadSample()
        {
            grdSample.DataSource = ds;
            grdSample.DataMember = cboData.Text;
            ccTextBox1.Text = queries[cboData.SelectedIndex].Text;
        }

        private void cboData_SelectedIndexChanged(object sender, EventArgs e)
        {
            grdSample.DataSource = ds;
            grdSample.DataMember = cboData.Text;
            // queries is indexed by combo position, so it needs at least as many items as the
            // DataSet has tables.
            ccTextBox1.Text = queries[cboData.SelectedIndex].Text;
        }
    }
}
