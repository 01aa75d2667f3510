using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmRpt
{
    /// <summary>
    /// Why a GST box differs between the committed return and a new one: the ledger lines up to
    /// the period end that are not committed yet (sF5Date empty) and whose tax code counts in the
    /// box, with the amounts they add (sign as frmAnalysis counts them).
    /// </summary>
    public partial class frmAnalysisDetail : ccForm
    {
        private string sBox;
        private string sTo;

        public frmAnalysisDetail(string sBox, string sTo)
        {
            InitializeComponent();
            this.sBox = sBox;
            this.sTo = sTo;
        }

        /// <summary>
        /// The tax flags of the box (Box (4) and (8) are made of other boxes) and whether the
        /// supplies side counts negative.
        /// </summary>
        private string getCondition()
        {
            if (sBox.StartsWith("Box (1)")) return "tax.isTaxSR = 1";
            if (sBox.StartsWith("Box (2)")) return "tax.isTaxZR = 1";
            if (sBox.StartsWith("Box (3)")) return "tax.isTaxES = 1";
            if (sBox.StartsWith("Box (4)")) return "(tax.isTaxSR = 1 OR tax.isTaxZR = 1 OR tax.isTaxES = 1)";
            if (sBox.StartsWith("Box (5)")) return "tax.isTaxTP = 1";
            if (sBox.StartsWith("Box (6)")) return "tax.isTaxOT = 1";
            if (sBox.StartsWith("Box (7)")) return "tax.isTaxIT = 1";
            if (sBox.StartsWith("Box (8)")) return "(tax.isTaxOT = 1 OR tax.isTaxIT = 1)";
            if (sBox.StartsWith("Box (9)")) return "tax.isTaxSS = 1";
            if (sBox.StartsWith("Box (13)")) return "REPLACE(CONVERT(nvarchar(max), tax.sOtherProperties), ' ', '') LIKE '%<F5Revenue>True</F5Revenue>%'";
            return "1 = 0";
        }

        private void frmAnalysisDetail_Load(object sender, EventArgs e)
        {
            Text = sBox;
            string sSQL = "SELECT gl.dtGLDate AS [Date], gl.sDocuType AS [Type], gl.sDocuNum AS [Document], ISNULL(gl.sBPCode, gl.sGLName) AS [Name]," + Environment.NewLine;
            sSQL += "  gl.sTaxCode AS [Tax], CASE WHEN gl.isGLDebit = 1 THEN gl.nTaxLAmt ELSE -gl.nTaxLAmt END AS [Amount]," + Environment.NewLine;
            sSQL += "  CASE WHEN gl.isGLDebit = 1 THEN gl.nGLLAmt ELSE -gl.nGLLAmt END AS [GST]" + Environment.NewLine;
            sSQL += "FROM jalrabexGL gl INNER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode" + Environment.NewLine;
            sSQL += "WHERE gl.sCompanyCode = @Company AND gl.sF5Date IS NULL AND gl.dtGLDate <= @To AND " + getCondition() + Environment.NewLine;
            sSQL += "ORDER BY gl.dtGLDate, gl.sDocuType, gl.sDocuNum";
            SqlCommand cmd = new SqlCommand(sSQL, CurrentAccess.cnPublic);
            cmd.Parameters.AddWithValue("@Company", CurrentAccess.sCompanyCode);
            cmd.Parameters.AddWithValue("@To", sTo);
            DataTable dt = new DataTable();
            new SqlDataAdapter(cmd).Fill(dt);

            grdDetail.DataSource = dt;
            string sFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);
            grdDetail.Columns["Date"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdDetail.Columns["Amount"].DefaultCellStyle.Format = sFormat;
            grdDetail.Columns["GST"].DefaultCellStyle.Format = sFormat;
            grdDetail.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdDetail.Columns["GST"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
