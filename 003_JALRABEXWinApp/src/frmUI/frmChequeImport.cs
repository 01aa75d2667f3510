/*
 * Fetches cheque alignment XML from the license server, lists its Alignment entries, and on Update
 * replaces the contents of jalrabexChequeWizard with those entries. btnGetReport_Click parses the
 * reply and keeps the node list in xmlChqs. btnUpdate_Click opens a progress dialog whose
 * background worker runs Update_DoWork over that same list. The worker records its outcome in
 * strUpdateResult, which frmProgressBar_FormClosed shows after the dialog closes. Get Cheque must
 * succeed before Update can write any rows.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using JALRABEX.Utility;
using System.Xml;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmChequeImport : ccForm
    {
        /// <summary>
        /// Node list from the last successful parse, or null until one has happened, which
        /// Update_DoWork checks for.
        /// </summary>
        private XmlNodeList xmlChqs;
        /// <summary>
        /// Written on the worker thread and read once the dialog closes; it is reset before each
        /// run so that an earlier message is not shown again.
        /// </summary>
        private string strUpdateResult = "";

        public frmChequeImport()
        {
            InitializeComponent();
        }

        private void frmRptSysUpdate_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Clears the menu status text while this form is open; FormClosing sets it back to the
            // form's name.
            CurrentApp.fMenu.MenuTextStatus("");
            FormInit();
            this.Cursor = Cursors.Default;
        }

        private void frmRptSysUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {
            CurrentApp.fMenu.MenuTextStatus(base.Name);
        }

        private void FormInit()
        {

        }

        private void btnGetReport_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            lstReport.Items.Clear();
            // An empty reply shows a message and leaves the list empty, while xmlChqs keeps
            // whatever an earlier parse stored.
            string strRep = JALRABEXLicenseServer.getChequeAlignment();
            if (strRep == "")
            {
                this.Cursor = Cursors.Default;
                JALRABEXMessageBox.Show("There is NO valid Information!");
                return;
            }

            try
            {
                XmlDocument xmlRep = new XmlDocument();
                xmlRep.LoadXml(strRep);
                xmlChqs = xmlRep.GetElementsByTagName("Alignment");
                if(xmlChqs.Count!=0)
                {
                    // Entries with a non-empty Printer attribute are listed by printer, the rest
                    // as Country|Currency|Bank. A missing attribute throws into the catch below,
                    // so only the items added before it remain.
                    foreach(XmlNode x in xmlChqs)
                    {
                        if(x.Attributes["Printer"].Value!="")
                            lstReport.Items.Add("[Printer] - " + x.Attributes["Printer"].Value);
                        else
                            lstReport.Items.Add("[Cheque] - " + x.Attributes["Country"].Value + "|" + x.Attributes["Currency"].Value + "|" + x.Attributes["Bank"].Value);
                    }
                }
                // Sorting changes only the display; xmlChqs keeps document order, and Update uses
                // that order.
                lstReport.Sorted = true;
            }
            catch 
            {
                
            }
            this.Cursor = Cursors.Default;
        }
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            JALRABEX.Utility.frmProgressBarMultithreadDialog dlg = new frmProgressBarMultithreadDialog();
            dlg.Text = "Updating...";
            // The worker runs Update_DoWork; the FormClosed handler then shows the result it
            // recorded.
            dlg.backgroundWorker.DoWork += Update_DoWork;
            dlg.FormClosed += frmProgressBar_FormClosed;
            strUpdateResult = "";
            dlg.ShowDialog();
        }
        private void frmProgressBar_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Shows the result recorded by the worker, if any.
            if (strUpdateResult != "")
                MessageBox.Show(strUpdateResult);
        }
        private void Update_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = (BackgroundWorker)sender;
            decimal decProgressValue = 0;
            int progress = 0;
            int lastProgress = 0;
            if (xmlChqs == null)
            {
                strUpdateResult = "There is NO valid Information!";
                e.Result = strUpdateResult;
                return;
            }
            // A count of zero never divides, because the loop body that uses it does not run, but
            // the table is still emptied.
            decimal decTotal = xmlChqs.Count;

            string strNow = JALRABEXDate.NowFormatted();
            try
            {
                // Every entry is checked for all four attributes before the delete, so a malformed
                // entry aborts the run before any rows are removed.
                foreach (XmlNode x in xmlChqs)
                {
                    if (x.Attributes["Country"] == null || x.Attributes["Bank"] == null || x.Attributes["Currency"] == null || x.Attributes["Printer"] == null)
                        throw new XmlException("Alignment entry is missing an attribute.");
                }
                JALRABEXUtility.executeSqlQuery("DELETE FROM jalrabexChequeWizard");
                foreach(XmlNode x in xmlChqs)
                {
                    // A cancel after the delete leaves only the rows inserted so far.
                    if (bw.CancellationPending == true)
                    {
                        e.Cancel = true;
                        strUpdateResult = "Update Cancelled!";
                        return;
                    }
                    // Progress is computed before the counter rises, so four entries report 25, 50
                    // and 75; 0 is never above lastProgress, and 100 is not reached here.
                    progress = JALRABEXConvert.ToInt32(decProgressValue / decTotal * 100);
                    if (progress > lastProgress)
                    {
                        bw.ReportProgress(progress);
                        lastProgress = progress;
                    }
                    decProgressValue += 1;

                    string strSQL = "";
                    strSQL = "INSERT INTO jalrabexChequeWizard (iCW_id";
                    strSQL += ", sCWCountry";
                    strSQL += ", sCWBank";
                    strSQL += ", sCWCurrency";
                    strSQL += ", sCWDescription";
                    strSQL += ", sChequeLayout";
                    strSQL += ", sInsert_id";
                    strSQL += ", dtInsert_dt";
                    strSQL += ", sLastUpdate_id";
                    strSQL += ", dtLastUpdate_dt";
                    strSQL += ", iConcurrency_id";
                    // The id is the counter after its increment, so the ids follow document order
                    // from 1 upward.
                    strSQL += ") VALUES (" + decProgressValue.ToString() ?? "";
                    strSQL += ", N'" + x.Attributes["Country"].Value.Replace("'", "''") + "'";
                    strSQL += ", N'" + x.Attributes["Bank"].Value.Replace("'", "''") + "'";
                    strSQL += ", N'" + x.Attributes["Currency"].Value.Replace("'", "''") + "'";
                    strSQL += ", N'" + x.Attributes["Printer"].Value.Replace("'", "''") + "'";
                    // The element's inner XML is stored as the layout text; single quotes are
                    // doubled to fit the N'...' literal, as for the other values.
                    strSQL += ", N'" + x.InnerXml.Replace("'", "''") + "'";
                    strSQL += ", N'" + CurrentAccess.sUserId.Replace("'", "''") + "'";
                    strSQL += ", N'" + strNow + "'";
                    strSQL += ", N'" + CurrentAccess.sUserId.Replace("'", "''") + "'";
                    strSQL += ", N'" + strNow + "'";
                    strSQL += ", 1";
                    strSQL += ")";

                    JALRABEXUtility.executeSqlQuery(strSQL);
                }

                e.Result = "Update Completed!";
                strUpdateResult = "Update Completed!";
            }
            catch 
            {
                // Any failure here, including a failed attribute check, reports Update Error; rows
                // already inserted are not removed.
                e.Result = "Update Error!";
                strUpdateResult = "Update Error!";
            }

        }
    }
}
