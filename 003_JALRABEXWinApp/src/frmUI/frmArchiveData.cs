/*
 * Shows the earliest financial period of the current company that is not yet archived, and lets
 * the user archive it once it is closed. On load the buttons are initialised and loadPeriod reads
 * the period rows, storing the first row's id, dates and year in fields. Archive asks for
 * confirmation, holds the system lock while frmLoading runs modally with those stored values,
 * releases the lock, then calls loadPeriod again so the next period is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using JALRABEX.Utility;
using JALRABEX.BusinessLogic;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmArchiveData : JALRABEX.Utility.ccForm
    {
        private List<string> lstCols = new List<string>();

        /// <summary>
        /// The period's id and dates are filled by loadPeriod and passed unchanged to frmLoading. A
        /// stale value would archive the wrong period, so loadPeriod must run before Archive is
        /// enabled.
        /// </summary>
        private DateTime dtFrom;
        private DateTime dtTo;
        private int iId;
        private string sFY;

        public frmArchiveData()
        {
            InitializeComponent();
        }

        private void frmArchiveData_Load(object sender, EventArgs e)
        {
            btnArchive.Initialise();
            btnClose.Initialise();

            loadPeriod();
        }

        private void loadPeriod()
        {
            // Rows with status 'A' are skipped and the rest are sorted by start date, so row 0 is
            // the oldest period not yet archived. Single quotes in the company code are doubled so
            // the value stays inside its string literal.
            string sSQL = "SELECT iPeriodControlDtl_id, dtStartDate, dtEndDate, sStatus FROM jalrabexPeriodControlDtl WHERE sCompanyCode = '" + (JALRABEX.Utility.CurrentAccess.sCompanyCode ?? "").Replace("'", "''") + "' AND sStatus <> 'A' ORDER BY dtStartDate";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];

                iId = JALRABEXConvert.ToInt32(dr["iPeriodControlDtl_id"]);
                dtFrom = JALRABEXConvert.ToDateTime(dr["dtStartDate"]);
                dtTo = JALRABEXConvert.ToDateTime(dr["dtEndDate"]);

                string sStatus = dr["sStatus"].ToString();

                // Only a period with status "C" can be archived; any other status disables the
                // button. For example, 2023-01-01 to 2023-12-31 shows "2023.01.01 - 2023.12.31"
                // and gives sFY "2023".
                if (sStatus == "C")
                {
                    txtFY.Text = dtFrom.ToString("yyyy-MM-dd").Replace("-", ".") + " - " + dtTo.ToString("yyyy-MM-dd").Replace("-", ".");
                    sFY = dtTo.ToString("yyyy");
                }
                else
                {
                    txtFY.Text = "The earliest financial period has not been closed";
                    btnArchive.Enabled = false;
                }
            }
            else
            {
                txtFY.Text = "There is no financial period to be archived";
                btnArchive.Enabled = false;
            }
        }

        private void frmArchiveData_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void btnArchive_Click(object sender, EventArgs e)
        {
            string sMsg = "WARNING! This operation is not reversible!";
            sMsg += Environment.NewLine + Environment.NewLine + "This process will remove data within the Financial Period from the database and will not be able to retrieve back";
            sMsg += Environment.NewLine + "You are advise to do a backup and ensure all the required reports are being printed before excuting this process";
            sMsg += Environment.NewLine + Environment.NewLine + "Note:";
            sMsg += Environment.NewLine + "The process may take a long time to complete. The program may appear to be \"Not Responding\". Please allow the program to run to completion.";
            sMsg += Environment.NewLine + Environment.NewLine + "Do you wish to continue?";

            // Button2 makes No the default, so pressing Enter does not start the irreversible
            // archive.
            if (MessageBox.Show(sMsg, "Archive Data", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            // ShowDialog blocks until frmLoading closes, so the lock is held for the whole archive
            // run.
            JALRABEX.Utility.JALRABEXSystemLock.getSystemLock();

            frmLoading f = new frmLoading("Archive", iId, dtFrom, dtTo, sFY);
            f.ShowDialog();

            JALRABEX.Utility.JALRABEXSystemLock.releaseSystemLock();

            loadPeriod();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
