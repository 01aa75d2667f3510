/*
 * Shows PEPPOL document records for the current company within the selected date range in a grid
 * that creates its own columns. Refresh runs a single query, and each row in the result is marked
 * with whether it is the earliest entry for its document type and number.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using System.Data;

namespace JALRABEX.WinApp.frmUI
{
	/// <summary>
	/// Peppol API frmUI.
	/// </summary>
	public partial class frmPeppolReport : ccForm
	{
        private string sPeppolInfo;

        /// <summary>
        /// The controls that InitializeComponent creates are declared here, not in the designer
        /// partial.
        /// </summary>
        ccButton btnRefresh;
        Label lblFrom;
        ccDateTimePicker dtpFrom;
        ccDateTimePicker dtpTo;
        Label lblTo;
        ccDataGridView grdData;

        public string PeppolInfo
        {
            get
            {
                return sPeppolInfo;
            }
        }

        public frmPeppolReport()
		{
			//
			// Required for Win Form Designer support
			//
			InitializeComponent();
		}
       
        private void frmPeppolApi_Load(object sender, System.EventArgs e)
        {
        }

        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            // isFirst is 1 when a row's time equals the earliest time for the same type and number
            // across all of the company's records, not only those in range. The lower bound is
            // exclusive, and the upper bound is To plus one day, so To on day D allows rows up to
            // D+1.
            string sQuery = @"SELECT a.*, CASE WHEN a.dtDateTime = dtStartDate THEN 1 ELSE 0 END AS isFirst FROM (
SELECT [sPeppolType], [sDocuType], [sDocuNum], [dtDateTime], [sBPInfo], [sInfo], [sStatus]
FROM [jalrabexPeppolDocu]
WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode + "").Replace("'", "''") + "' AND dtDateTime > '" + JALRABEXDate.DateToDBString(dtpFrom.Value, true) + "' AND dtDateTime < '" + JALRABEXDate.DateToDBString(dtpTo.Value.AddDays(1), true) + @"'
) a
LEFT OUTER JOIN ( 
SELECT [sDocuType], [sDocuNum], MIN(dtDateTime) AS dtStartDate 
FROM [jalrabexPeppolDocu]
WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode + "").Replace("'", "''") + @"'
GROUP BY [sDocuType], [sDocuNum]
) b
ON a.sDocuType = b.sDocuType AND a.sDocuNum = b.sDocuNum
ORDER BY a.[dtDateTime]";

		    DataTable dtDocu = JALRABEXUtility.getDataTable(sQuery, false);   
		    // One column is generated per result column, isFirst included.
		    grdData.AutoGenerateColumns = true;
			grdData.DataSource = dtDocu;
		}
	}
}
