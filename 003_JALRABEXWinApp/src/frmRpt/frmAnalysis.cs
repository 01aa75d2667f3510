/*
 * Compares the GST F5 return boxes already committed to a period with what they would be if the
 * period were committed now, showing both side by side. The form receives a period string of the
 * form "from - to". On load, FormInit takes the end date and calls getF5Value, which reads ledger
 * rows for the current company, sums them per box and fills one grid row per box. A New value that
 * differs from Current is painted red, and double-clicking such a cell opens frmAnalysisDetail for
 * that box and the end date.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JALRABEX.BusinessLogic;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using System.Data.SqlClient;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmAnalysis : ccForm
    {
        /// <summary>
        /// Period string as passed in. It is split on '-' for the end date and also compared as
        /// text against sF5Date in the query, so it must match the text stored there.
        /// </summary>
        private string sDate;

        public frmAnalysis(string sDate)
        {
            InitializeComponent();
            this.sDate = sDate;
        }

        /// <summary>
        /// The grid is filled once, during load, and the wait cursor covers the query and totals
        /// done in FormInit.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            CurrentApp.fMenu.MenuTextStatus("");
            btnOk.Initialise();
            FormInit();

            this.Cursor = Cursors.Default;
        }

        private void FormInit()
        {
            // Only the part after the first '-' is used as the end date. A period string without
            // '-' makes index [1] fall outside the split array.
            DateTime dFrom = JALRABEXConvert.ToDateTime(sDate.Split('-')[0].Trim());
            DateTime dTo = JALRABEXConvert.ToDateTime(sDate.Split('-')[1].Trim());

            // The raw period string is passed on so the query can match committed rows by it,
            // while the end date becomes a database date string that bounds uncommitted rows.
            getF5Value(sDate, JALRABEXDate.DateToDBString(dTo, false));
        }

        /// <summary>
        /// Maps a box number to its grid label. Numbers without a box give an empty string, but the
        /// caller only asks for the boxes it shows.
        /// </summary>
        private string getType(int i)
        {
            string s = "";

            if (i == 1) s = "Box (1) Total value of standard-rated supplies";
            else if (i == 2) s = "Box (2) Total value of zero-rated supplies";
            else if (i == 3) s = "Box (3) Total value of exempt supplies";
            else if (i == 4) s = "Box (4) Total value of (1) + (2) + (3)";
            else if (i == 5) s = "Box (5) Total value of taxable supplies";
            else if (i == 6) s = "Box (6) Output tax due";
            else if (i == 7) s = "Box (7) Input tax and refunds claimed";
            else if (i == 8) s = "Box (8) Net GST to be paid to IRAS";
            else if (i == 9) s = "Box (9) Total value of goods imported under this scheme";
            else if (i == 13) s = "Box (13) Revenue for accounting period (estimated)";

            return s;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void grdAnalysis_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report index -1, so clicks there are ignored.
            if (e.RowIndex == -1 || e.ColumnIndex == -1) return;

            DataGridViewColumn clmn = ((DataGridView)sender).Columns[e.ColumnIndex];
            DataGridViewRow row = ((DataGridView)sender).Rows[e.RowIndex];
            DataGridViewCell cel = ((DataGridView)sender)[e.ColumnIndex, e.RowIndex];

            if (clmn.Name == "colNew")
            {
                // Red marks a box whose Current and New values differ, so only those cells open
                // the detail, which gets the row's label text and the period end date.
                if (cel.Style.BackColor == Color.Red)
                {
                    frmAnalysisDetail f = new frmAnalysisDetail(row.Cells["colType"].Value + "", JALRABEXDate.DateToDBString(JALRABEXConvert.ToDateTime(sDate.Split('-')[1].Trim()), false));
                    f.ShowDialog();
                }
            }
        }

        public void getF5Value(string sDate, string sTo)
        {
            // Single quotes are doubled because these values are spliced into the SQL text as
            // literals; appending "" turns null into an empty string first.
            string sDateSql = (sDate + "").Replace("'", "''");
            string sToSql = (sTo + "").Replace("'", "''");
            string sCompanySql = (CurrentAccess.sCompanyCode + "").Replace("'", "''");

            string sSql = "";
            sSql = "SELECT gl.sTaxCode, isCommit, sTaxSetting, sOtherProperties,";
            // Debits count positive and credits negative, so each group's sum is a signed net;
            // nTaxAmt sums nTaxLAmt and nTaxGst sums nGLLAmt.
            sSql += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nTaxLAmt ELSE -nTaxLAmt END) AS nTaxAmt,";
            sSql += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) AS nTaxGst";
            sSql += Environment.NewLine;
            sSql += Environment.NewLine + "FROM (";
            sSql += Environment.NewLine + "  SELECT sTaxCode, nTaxLAmt, nGLLAmt, isGLDebit, CASE WHEN sF5Date = '" + sDateSql + "' THEN 1 ELSE 0 END AS isCommit";
            sSql += Environment.NewLine + "  FROM jalrabexGL";
            sSql += Environment.NewLine + "  WHERE sCompanyCode = '" + sCompanySql + "' AND sTaxCode IS NOT NULL ";
            // Takes rows committed to this period plus uncommitted rows dated up to the end date.
            // Rows committed to any other period are left out, and isCommit flags the first kind
            // with 1.
            sSql += Environment.NewLine + "  AND (sF5Date = '" + sDateSql + "' OR (sF5Date IS NULL AND dtGLDate <= '" + sToSql + "'))";
            sSql += Environment.NewLine + ") gl INNER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
            // Grouping by isCommit keeps the committed and uncommitted sums of one tax code in
            // separate result rows.
            sSql += Environment.NewLine + "GROUP BY gl.sTaxCode, isCommit, sTaxSetting, sOtherProperties";

            DataTable dt = JALRABEXUtility.getDataTable(sSql, false);
            // n holds committed totals (Current column) and p all selected totals (New column),
            // indexed by box number; size 14 reaches box 13, and slots 0 and 10 to 12 stay unused.
            decimal[] n = new decimal[14];
            decimal[] p = new decimal[14];
            int index;
            string f = "";

            foreach (DataRow r in dt.Rows)
            {
                bool bF5Revenue = false;
                // The boxes a code fills are its setting (sTaxSetting), as the F5 print reads them (CCGST.getF5Value).
                NorsaVexTaxSetting tax = JALRABEXUtility.ConvertFromJson(r["sTaxSetting"].ToString());

                try
                {
                    // Spaces are stripped and case folded, so "<F5Revenue> true </F5Revenue>"
                    // still matches. Any failure here leaves bF5Revenue false.
                    string s = (r["sOtherProperties"] + "");
                    s = s.Replace(" ", "").ToUpper();
                    string d = "<F5Revenue>True</F5Revenue>";

                    bF5Revenue = s.Contains(d.ToUpper());
                }
                catch { }

                if (tax.totStdSupply)
                {
                    // Credits are negative after the SQL sign rule, so supplies are negated. A
                    // credit of 1000 gives nTaxAmt -1000 and adds 1000 to box 1: to n only when
                    // isCommit is 1, to p always.
                    if (JALRABEXConvert.ToInt32(r["isCommit"]) == 1) n[1] += -JALRABEXConvert.ToDecimal(r["nTaxAmt"]);
                    p[1] += -JALRABEXConvert.ToDecimal(r["nTaxAmt"]);
                }

                if (tax.totZeroSupply)
                {
                    if (JALRABEXConvert.ToInt32(r["isCommit"]) == 1) n[2] += -JALRABEXConvert.ToDecimal(r["nTaxAmt"]);
                    p[2] += -JALRABEXConvert.ToDecimal(r["nTaxAmt"]);
                }

                if (tax.totExemptSupply)
                {
                    // Exempt supplies add the absolute value of each result row, so a net debit
                    // and a net credit of the same size both raise box 3 instead of cancelling.
                    if (JALRABEXConvert.ToInt32(r["isCommit"]) == 1) n[3] += Math.Abs(-JALRABEXConvert.ToDecimal(r["nTaxAmt"]));
                    p[3] += Math.Abs(-JALRABEXConvert.ToDecimal(r["nTaxAmt"]));
                }

                if (tax.totTaxPurchase)
                {
                    if (JALRABEXConvert.ToInt32(r["isCommit"]) == 1) n[5] += JALRABEXConvert.ToDecimal(r["nTaxAmt"]);
                    p[5] += JALRABEXConvert.ToDecimal(r["nTaxAmt"]);
                }

                if (tax.outputTaxDue)
                {
                    // Output tax negates the GST sum while input tax takes it as is, so box 8
                    // below is output minus input.
                    if (JALRABEXConvert.ToInt32(r["isCommit"]) == 1) n[6] += -JALRABEXConvert.ToDecimal(r["nTaxGst"]);
                    p[6] += -JALRABEXConvert.ToDecimal(r["nTaxGst"]);
                }

                if (tax.inputTaxRefund)
                {
                    if (JALRABEXConvert.ToInt32(r["isCommit"]) == 1) n[7] += +JALRABEXConvert.ToDecimal(r["nTaxGst"]);
                    p[7] += +JALRABEXConvert.ToDecimal(r["nTaxGst"]);
                }

                if (tax.totValueScheme)
                {
                    if (JALRABEXConvert.ToInt32(r["isCommit"]) == 1) n[9] += +JALRABEXConvert.ToDecimal(r["nTaxAmt"]);
                    p[9] += +JALRABEXConvert.ToDecimal(r["nTaxAmt"]);
                }

                if (bF5Revenue)
                {
                    if (JALRABEXConvert.ToInt32(r["isCommit"]) == 1) n[13] += -JALRABEXConvert.ToDecimal(r["nTaxAmt"]);
                    p[13] += -JALRABEXConvert.ToDecimal(r["nTaxAmt"]);
                }
            }

            // Boxes 1 to 3 are rounded before box 4 adds them, so box 4 is a sum of rounded
            // values. Boxes 6 and 7 are not rounded here, and box 8 is their plain difference. Box
            // 13 is rounded with 2 passed as the digits.
            n[1] = JALRABEXMath.Round(n[1]);
            n[2] = JALRABEXMath.Round(n[2]);
            n[3] = JALRABEXMath.Round(n[3]);
            n[4] = n[1] + n[2] + n[3];
            n[5] = JALRABEXMath.Round(n[5]);
            n[8] = n[6] - n[7];
            n[9] = JALRABEXMath.Round(n[9]);
            n[13] = JALRABEXMath.Round(n[13], 2);

            p[1] = JALRABEXMath.Round(p[1]);
            p[2] = JALRABEXMath.Round(p[2]);
            p[3] = JALRABEXMath.Round(p[3]);
            p[4] = p[1] + p[2] + p[3];
            p[5] = JALRABEXMath.Round(p[5]);
            p[8] = p[6] - p[7];
            p[9] = JALRABEXMath.Round(p[9]);
            p[13] = JALRABEXMath.Round(p[13], 2);

            f = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency);

            for (int i = 0; i < 14; i++)
            {
                // Only the F5 boxes get a grid row, in box order.
                if (i == 1 || i == 2 || i == 3 || i == 4 || i == 5 || i == 6 || i == 7 || i == 8 || i == 9 || i == 13)
                {
                    index = grdAnalysis.Rows.Add();
                    grdAnalysis.Rows[index].Cells["colType"].Value = getType(i);

                    // Value boxes show whole numbers, while boxes 6 to 8 and 13 use the company's
                    // GST currency format held in f.
                    if (i == 1 || i == 2 || i == 3 || i == 4 || i == 5 || i == 9)
                    {
                        grdAnalysis.Rows[index].Cells["colCurrent"].Value = n[i].ToString("#,##0");
                        grdAnalysis.Rows[index].Cells["colNew"].Value = p[i].ToString("#,##0");
                    }
                    else
                    {
                        grdAnalysis.Rows[index].Cells["colCurrent"].Value = n[i].ToString(f);
                        grdAnalysis.Rows[index].Cells["colNew"].Value = p[i].ToString(f);
                    }

                    // The comparison is on the formatted strings, so differences hidden by the
                    // display format count as equal and stay green.
                    if (grdAnalysis.Rows[index].Cells["colCurrent"].Value.ToString() != grdAnalysis.Rows[index].Cells["colNew"].Value.ToString())
                        grdAnalysis.Rows[index].Cells["colNew"].Style.BackColor = Color.Red;
                    else
                        grdAnalysis.Rows[index].Cells["colNew"].Style.BackColor = Color.LightGreen;
                }
            }
        }
    }
}
