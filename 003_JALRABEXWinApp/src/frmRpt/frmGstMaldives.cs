/*
 * Builds four GST reports for a chosen date range from the current company's tax-coded GL summary
 * rows and shows each one in a modal print window. Each button handler first turns both date
 * pickers into the sFrom and sTo fields, which the GLQuery property then embeds as an inner query.
 * The handler wraps that inner query in its own grouped SQL and loads the result into a DataTable.
 * It then joins the distinct job remarks into a RegNum parameter and passes everything to one of
 * the two Print overloads. The return report works out its totals in C# and sends them only as
 * parameters, while the other three send their query result as a report data set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmGstMaldives : ccForm
    {
        private string sDate;
        /// <summary>
        /// Database date strings that every button handler sets before it reads GLQuery; GLQuery
        /// only concatenates them, so a null value would become an empty bound.
        /// </summary>
        private string sFrom, sTo;

        public frmGstMaldives()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the wait cursor while it resets the status text and the default dates, then
        /// restores the normal cursor.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            CurrentApp.fMenu.MenuTextStatus("");

            DateTime dNow = DateTime.Now;
            // Both pickers start at today's date with the time part dropped, replacing the
            // designer value, so the default range is a single day.
            dtpFrom.Value = new DateTime(dNow.Year, dNow.Month, dNow.Day);
            dtpTo.Value = new DateTime(dNow.Year, dNow.Month, dNow.Day);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Inner query shared by all four reports: GL summary rows of the current company with a
        /// non-null tax code and a GL date between sFrom and sTo, inclusive at both ends.
        /// </summary>
        private string GLQuery
        {
            get
            {
                // Adding an empty string turns a null company code into an empty one, and each
                // single quote is doubled so the value stays inside its SQL literal.
                return "SELECT * FROM [jalrabexGLSummary] WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode + "").Replace("'", "''") + 
                    "' AND sTaxCode IS NOT NULL " + 
                    "AND dtGLDate >= '" + sFrom + "' AND dtGLDate <= '" + sTo + "'";
            }
        }

        /// <summary>
        /// Builds the GST return as parameters only, with no data set; the query result is reduced
        /// to totals in C# before printing.
        /// </summary>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            try
            {
                List<String> SRList = new List<String>();

                sFrom = JALRABEXDate.DateToDBString(dtpFrom.Value, true);
                sTo = JALRABEXDate.DateToDBString(dtpTo.Value, false);

                // Groups by job remark, tax code and the tax flags, so one row comes back per
                // combination; nTaxAmt sums nTaxLAmt and nTaxGst sums nGLLAmt, both with debits
                // positive and credits negative.
                String sqlString =
                    "SELECT job.sJobRemark, gl.sTaxCode, tax.sTaxType, isTaxSR, isTaxZR, isTaxES, isTaxTP," + Environment.NewLine +

                    "SUM(CASE WHEN isGLDebit = 1 THEN nTaxLAmt ELSE -nTaxLAmt END) AS nTaxAmt," + Environment.NewLine +
                    "SUM(CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) AS nTaxGst" + Environment.NewLine +

                    "FROM (" + GLQuery + ") gl" + Environment.NewLine +
                    "INNER JOIN [jalrabexTax] tax ON gl.sTaxCode = tax.sTaxCode" + Environment.NewLine +
                    "INNER JOIN [jalrabexJob] job ON gl.sJobCode = job.sJobCode" + Environment.NewLine +
                    "GROUP BY job.sJobRemark, gl.sTaxCode, tax.sTaxType, isTaxSR, isTaxZR, isTaxES, isTaxTP";

                // The inner joins drop GL rows whose tax code or job code has no match in the tax
                // or job table.
                DataTable dtSummary = JALRABEXUtility.getDataTable(sqlString, false);

                // Slots 1 to 9 feed the parameters Value1 to Value9; slots 5 and 9 are worked out
                // after the loop rather than added to per row.
                decimal[] amtTotal = new decimal[11];

                foreach (DataRow drRow in dtSummary.Rows)
                {
                    // Keeps each job remark once, in first-seen order, for the RegNum parameter; a
                    // DBNull remark becomes an empty string here.
                    if (!SRList.Contains(drRow["sJobRemark"] + "")) SRList.Add(drRow["sJobRemark"] + "");

                    String sTaxType = drRow["sTaxType"] + "";

                    // For type 'O', the flags are checked in the order SR, ZR, ES, so a row with
                    // more than one flag set counts only under the first; a row with none of these
                    // flags goes to slot 4.
                    if (sTaxType == "O")
                    {
                        if (JALRABEXConvert.ToBoolean(drRow["isTaxSR"]))
                        {
                            // Signs are flipped so that credits count as positive; for example, a
                            // credit group with nTaxLAmt 1000 and nGLLAmt 60 arrives as -1000 and
                            // -60, which adds 1060 to slot 1 and 60 to slot 6.
                            amtTotal[1] += -JALRABEXConvert.ToDecimal(drRow["nTaxAmt"]) + -JALRABEXConvert.ToDecimal(drRow["nTaxGst"]);
                            amtTotal[6] += -JALRABEXConvert.ToDecimal(drRow["nTaxGst"]);
                        }
                        else if (JALRABEXConvert.ToBoolean(drRow["isTaxZR"])) amtTotal[2] += -JALRABEXConvert.ToDecimal(drRow["nTaxAmt"]);
                        else if (JALRABEXConvert.ToBoolean(drRow["isTaxES"])) amtTotal[3] += -JALRABEXConvert.ToDecimal(drRow["nTaxAmt"]);
                        else amtTotal[4] += -JALRABEXConvert.ToDecimal(drRow["nTaxAmt"]);
                    }
                    else if (sTaxType == "I")
                    {
                        // A type 'I' row counts only if isTaxTP is set, and its debit-positive
                        // nGLLAmt sum is added without a sign flip; other 'I' rows and other tax
                        // types are ignored.
                        if (JALRABEXConvert.ToBoolean(drRow["isTaxTP"])) amtTotal[7] += JALRABEXConvert.ToDecimal(drRow["nTaxGst"]);
                    }
                }

                // Slot 5 is the sum of the four type 'O' amount buckets.
                amtTotal[5] = amtTotal[1] + amtTotal[2] + amtTotal[3] + amtTotal[4];
                // Slot 9 is slot 6 minus slot 7; for example, 60 in slot 6 and 30 in slot 7 gives
                // 30.
                amtTotal[9] = amtTotal[6] - amtTotal[7];

                String sSummaryRegList = "";

                // Joins the non-empty remarks with ", "; for example, the remarks A, empty, B give
                // "A, B", and an empty result leaves RegNum empty.
                foreach (String sCode in SRList)
                {
                    if (sCode == "") continue;
                    if (sSummaryRegList == "") sSummaryRegList = sCode;
                    else sSummaryRegList += ", " + sCode;
                }

                DataSet dsReport = new DataSet();

                List<ReportParameter> aReportParameter = new List<ReportParameter>();

                aReportParameter.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
                aReportParameter.Add(new ReportParameter("RegNum", sSummaryRegList, false));
                aReportParameter.Add(new ReportParameter("FromDate", dtpFrom.Value.ToString(CurrentAccess.sDateFormat), false));
                aReportParameter.Add(new ReportParameter("ToDate", dtpTo.Value.ToString(CurrentAccess.sDateFormat), false));
                // The "#,##0" format rounds each total to a whole number and adds group
                // separators, so decimals never reach the report.
                aReportParameter.Add(new ReportParameter("Value1", amtTotal[1].ToString("#,##0"), false));
                aReportParameter.Add(new ReportParameter("Value2", amtTotal[2].ToString("#,##0"), false));
                aReportParameter.Add(new ReportParameter("Value3", amtTotal[3].ToString("#,##0"), false));
                aReportParameter.Add(new ReportParameter("Value4", amtTotal[4].ToString("#,##0"), false));
                aReportParameter.Add(new ReportParameter("Value5", amtTotal[5].ToString("#,##0"), false));
                aReportParameter.Add(new ReportParameter("Value6", amtTotal[6].ToString("#,##0"), false));
                aReportParameter.Add(new ReportParameter("Value7", amtTotal[7].ToString("#,##0"), false));
                aReportParameter.Add(new ReportParameter("Value8", amtTotal[8].ToString("#,##0"), false));
                aReportParameter.Add(new ReportParameter("Value9", amtTotal[9].ToString("#,##0"), false));

                // Uses the overload without a data set, because this report takes only parameters.
                Print("GST Return", "rptMaldivesReturn.rdlc", aReportParameter);
            }
            catch (Exception ex)
            {
                JALRABEXMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Prints one row per job remark, job description and tax code, in that order, and passes
        /// the rows to the report as a data set.
        /// </summary>
        private void btnSummary_Click(object sender, EventArgs e)
        {
            try
            {
                sFrom = JALRABEXDate.DateToDBString(dtpFrom.Value, true);
                sTo = JALRABEXDate.DateToDBString(dtpTo.Value, false);

                // Unlike the return, this query flips the sign of type 'O' amounts in SQL, so
                // credits are positive; nSRAmt adds the GL and tax amounts, nOutput holds only the
                // GL amount of SR rows, and nInput holds debit-positive GL amounts of type 'I'
                // rows with isTaxTP set.
                String sqlString =
                    "SELECT job.sJobRemark, job.sJobDescription, gl.sTaxCode," + Environment.NewLine +

                    "SUM(CASE WHEN tax.sTaxType = 'O' AND tax.isTaxSR = 1 THEN (CASE WHEN isGLDebit = 0 THEN (nGLLAmt + nTaxLAmt) ELSE -(nGLLAmt + nTaxLAmt) END) ELSE 0 END) AS nSRAmt," + Environment.NewLine +
                    "SUM(CASE WHEN tax.sTaxType = 'O' AND tax.isTaxZR = 1 THEN (CASE WHEN isGLDebit = 0 THEN nTaxLAmt ELSE -nTaxLAmt END) ELSE 0 END) AS nZRAmt," + Environment.NewLine +
                    "SUM(CASE WHEN tax.sTaxType = 'O' AND tax.isTaxES = 1 THEN (CASE WHEN isGLDebit = 0 THEN nTaxLAmt ELSE -nTaxLAmt END) ELSE 0 END) AS nESAmt," + Environment.NewLine +
                    "SUM(CASE WHEN tax.sTaxType = 'O' AND tax.isTaxSR = 0 AND tax.isTaxZR = 0 AND tax.isTaxES = 0 THEN (CASE WHEN isGLDebit = 0 THEN nTaxLAmt ELSE -nTaxLAmt END) ELSE 0 END) AS nOSAmt," + Environment.NewLine +

                    // take only GST from GL table
                    "SUM(CASE WHEN tax.sTaxType = 'O' AND tax.isTaxSR = 1 THEN (CASE WHEN isGLDebit = 0 THEN  nGLLAmt ELSE -nGLLAmt END) ELSE 0 END) AS nOutput," + Environment.NewLine +

                    "SUM(CASE WHEN tax.sTaxType = 'I' AND tax.isTaxTP = 1 THEN (CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) ELSE 0 END) AS nInput" + Environment.NewLine +

                    "FROM (" + GLQuery + ") gl" + Environment.NewLine +
                    "INNER JOIN [jalrabexTax] tax ON gl.sTaxCode = tax.sTaxCode" + Environment.NewLine +
                    "INNER JOIN [jalrabexJob] job ON gl.sJobCode = job.sJobCode" + Environment.NewLine +
                    "GROUP BY job.sJobRemark, job.sJobDescription, gl.sTaxCode" + Environment.NewLine +
                    "ORDER BY job.sJobRemark, job.sJobDescription, gl.sTaxCode";

                DataTable dtSummary = JALRABEXUtility.getDataTable(sqlString, false);

                // Summary Reg No
                List<String> SRList = new List<String>();

                foreach (DataRow drRow in dtSummary.Rows)
                {
                    // Same distinct-remark collection as in the return, taken here from the
                    // summary rows.
                    if (!SRList.Contains(drRow["sJobRemark"] + "")) SRList.Add(drRow["sJobRemark"] + "");
                }

                String sSummaryRegList = "";

                foreach (String sCode in SRList)
                {
                    if (sCode == "") continue;
                    if (sSummaryRegList == "") sSummaryRegList = sCode;
                    else sSummaryRegList += ", " + sCode;
                }

                DataSet dsReport = new DataSet();
                // The DataTable is passed whole, and its row order comes from the ORDER BY in the
                // SQL.
                dsReport.Tables.Add(dtSummary);

                List<ReportParameter> aReportParameter = new List<ReportParameter>();

                aReportParameter.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
                aReportParameter.Add(new ReportParameter("RegNum", sSummaryRegList, false));
                aReportParameter.Add(new ReportParameter("FromDate", dtpFrom.Value.ToString(CurrentAccess.sDateFormat), false));
                aReportParameter.Add(new ReportParameter("ToDate", dtpTo.Value.ToString(CurrentAccess.sDateFormat), false));
                
                // "dtSummary" is passed to the print window along with the data set so the report
                // can find the table under that name.
                Print("GST Summary", "rptMaldivesSummary.rdlc", dsReport, "dtSummary", aReportParameter);
            }
            catch (Exception ex)
            {
                JALRABEXMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Lists type 'I' GL rows grouped per business partner, document, GL date and job, ordered
        /// by GL date.
        /// </summary>
        private void btnInput_Click(object sender, EventArgs e)
        {
            try
            {
                sFrom = JALRABEXDate.DateToDBString(dtpFrom.Value, true);
                sTo = JALRABEXDate.DateToDBString(dtpTo.Value, false);

                // ROW_NUMBER runs after GROUP BY, so iRow numbers the grouped rows from 1 by date.
                // sDocuRef is returned under the alias sDocuNum, and grouping on both columns
                // keeps two documents that share a reference as separate rows. Only rows whose
                // nTaxPercent is 6, 8 or 12 add to the matching GST column; rows at any other rate
                // add only to nAmt.
                String sqlString =
                    "SELECT ROW_NUMBER() OVER(ORDER BY dtGLDate ASC) AS iRow, bp.sBPUEN, bp.sBPName, gl.sDocuRef AS sDocuNum, gl.dtGLDate, job.sJobRemark, job.sJobDescription," + Environment.NewLine +

                    "SUM(CASE WHEN isGLDebit = 1 THEN nTaxLAmt ELSE -nTaxLAmt END) AS nAmt," + Environment.NewLine +
                    "SUM(CASE WHEN tax.nTaxPercent = 6 THEN (CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) ELSE 0 END) AS nGst6," + Environment.NewLine +
                    "SUM(CASE WHEN tax.nTaxPercent = 8 THEN (CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) ELSE 0 END) AS nGst8," + Environment.NewLine +
                    "SUM(CASE WHEN tax.nTaxPercent = 12 THEN (CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) ELSE 0 END) AS nGst12" + Environment.NewLine +

                    "FROM (" + GLQuery + ") gl" + Environment.NewLine +
                    "INNER JOIN [jalrabexTax] tax ON gl.sTaxCode = tax.sTaxCode" + Environment.NewLine +
                    "INNER JOIN [jalrabexJob] job ON gl.sJobCode = job.sJobCode" + Environment.NewLine +
                    "LEFT OUTER JOIN [jalrabexBP] bp on gl.sBPCode = bp.sBPCode" + Environment.NewLine +

                    "WHERE tax.sTaxType = 'I'" + Environment.NewLine +
                    "GROUP BY bp.sBPUEN, bp.sBPName, gl.sDocuNum, gl.sDocuRef, gl.dtGLDate, job.sJobRemark, job.sJobDescription" + Environment.NewLine +
                    "ORDER BY dtGLDate";

                // The left join keeps GL rows that have no business partner, with null partner
                // columns.
                DataTable dtInput = JALRABEXUtility.getDataTable(sqlString, false);

                List<String> SRList = new List<String>();

                foreach (DataRow drRow in dtInput.Rows)
                {
                    if (!SRList.Contains(drRow["sJobRemark"] + "")) SRList.Add(drRow["sJobRemark"] + "");
                }

                String sSummaryRegList = "";

                foreach (String sCode in SRList)
                {
                    if (sCode == "") continue;
                    if (sSummaryRegList == "") sSummaryRegList = sCode;
                    else sSummaryRegList += ", " + sCode;
                }

                DataSet dsReport = new DataSet();
                dsReport.Tables.Add(dtInput);

                List<ReportParameter> aReportParameter = new List<ReportParameter>();

                aReportParameter.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
                aReportParameter.Add(new ReportParameter("RegNum", sSummaryRegList, false));
                aReportParameter.Add(new ReportParameter("FromDate", dtpFrom.Value.ToString(CurrentAccess.sDateFormat), false));
                aReportParameter.Add(new ReportParameter("ToDate", dtpTo.Value.ToString(CurrentAccess.sDateFormat), false));

                Print("Input Tax Statement", "rptMaldivesInput.rdlc", dsReport, "dtInput", aReportParameter);
            }
            catch (Exception ex)
            {
                JALRABEXMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Lists type 'O' GL rows grouped per business partner, document number, GL date and job,
        /// ordered by GL date.
        /// </summary>
        private void btnOutput_Click(object sender, EventArgs e)
        {
            try
            {
                sFrom = JALRABEXDate.DateToDBString(dtpFrom.Value, true);
                sTo = JALRABEXDate.DateToDBString(dtpTo.Value, false);

                // The amounts are credit-positive, as in the summary query; nTax holds only the GL
                // amount of SR rows, and a row with none of the three flags set counts under nOS.
                String sqlString =
                    "SELECT ROW_NUMBER() OVER(ORDER BY dtGLDate ASC) AS iRow, bp.sBPUEN, bp.sBPName, gl.sDocuNum, gl.dtGLDate, job.sJobRemark, job.sJobDescription," + Environment.NewLine +

                    "SUM(CASE WHEN tax.sTaxType = 'O' AND tax.isTaxSR = 1 THEN (CASE WHEN isGLDebit = 0 THEN nTaxLAmt ELSE -nTaxLAmt END) ELSE 0 END) AS nSR," + Environment.NewLine +
                    "SUM(CASE WHEN tax.sTaxType = 'O' AND tax.isTaxZR = 1 THEN (CASE WHEN isGLDebit = 0 THEN nTaxLAmt ELSE -nTaxLAmt END) ELSE 0 END) AS nZR," + Environment.NewLine +
                    "SUM(CASE WHEN tax.sTaxType = 'O' AND tax.isTaxES = 1 THEN (CASE WHEN isGLDebit = 0 THEN nTaxLAmt ELSE -nTaxLAmt END) ELSE 0 END) AS nES," + Environment.NewLine +
                    "SUM(CASE WHEN tax.sTaxType = 'O' AND tax.isTaxSR = 0 AND tax.isTaxZR = 0 AND tax.isTaxES = 0 THEN (CASE WHEN isGLDebit = 0 THEN nTaxLAmt ELSE -nTaxLAmt END) ELSE 0 END) AS nOS," + Environment.NewLine +

                    // take only GST from GL table
                    "SUM(CASE WHEN tax.sTaxType = 'O' AND tax.isTaxSR = 1 THEN (CASE WHEN isGLDebit = 0 THEN  nGLLAmt ELSE -nGLLAmt END) ELSE 0 END) AS nTax" + Environment.NewLine +

                    "FROM (" + GLQuery + ") gl" + Environment.NewLine +
                    "INNER JOIN [jalrabexTax] tax ON gl.sTaxCode = tax.sTaxCode" + Environment.NewLine +
                    "INNER JOIN [jalrabexJob] job ON gl.sJobCode = job.sJobCode" + Environment.NewLine +
                    "LEFT OUTER JOIN [jalrabexBP] bp on gl.sBPCode = bp.sBPCode" + Environment.NewLine +

                    "WHERE tax.sTaxType = 'O'" + Environment.NewLine +
                    "GROUP BY bp.sBPUEN, bp.sBPName, gl.sDocuNum, gl.dtGLDate, job.sJobRemark, job.sJobDescription" + Environment.NewLine +
                    "ORDER BY dtGLDate";

                DataTable dtOutput = JALRABEXUtility.getDataTable(sqlString, false);

                List<String> SRList = new List<String>();

                foreach (DataRow drRow in dtOutput.Rows)
                {
                    // Collects the distinct job remarks from the output rows for RegNum, in the
                    // same way as the other reports.
                    if (!SRList.Contains(drRow["sJobRemark"] + "")) SRList.Add(drRow["sJobRemark"] + "");
                }
                String sSummaryRegList = "";

                foreach (String sCode in SRList)
                {
                    if (sCode == "") continue;
                    if (sSummaryRegList == "") sSummaryRegList = sCode;
                    else sSummaryRegList += ", " + sCode;
                }

                DataSet dsReport = new DataSet();
                dsReport.Tables.Add(dtOutput);

                List<ReportParameter> aReportParameter = new List<ReportParameter>();

                aReportParameter.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
                aReportParameter.Add(new ReportParameter("RegNum", sSummaryRegList, false));
                aReportParameter.Add(new ReportParameter("FromDate", dtpFrom.Value.ToString(CurrentAccess.sDateFormat), false));
                aReportParameter.Add(new ReportParameter("ToDate", dtpTo.Value.ToString(CurrentAccess.sDateFormat), false));

                // "dtOutput" is the name under which the table is handed to the print window.
                Print("Output Tax Statement", "rptMaldivesOutput.rdlc", dsReport, "dtOutput", aReportParameter);
            }
            catch (Exception ex)
            {
                JALRABEXMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the print window for a report fed only by parameters; the report file is looked up
        /// in a Reports folder under the application's bin path.
        /// </summary>
        private void Print(String sTitle, String sReportfile, List<ReportParameter> p)
        {
            String sRptFullPath = CurrentAccess.sBinPath + @"\Reports" + @"\" + sReportfile;
            JALRABEXPrint pForm = new JALRABEXPrint(sRptFullPath, p.ToArray());

            pForm.Text = "Print - " + sTitle;
            pForm.StartPosition = FormStartPosition.CenterScreen;
            // ShowDialog is modal, so the calling click handler does not return until the print
            // window is closed.
            pForm.ShowDialog();
        }

        /// <summary>
        /// Same as the other overload, but it also passes the data set and the table name sName to
        /// the print window.
        /// </summary>
        private void Print(String sTitle, String sReportfile, DataSet ds, String sName, List<ReportParameter> p)
        {
            String sRptFullPath = CurrentAccess.sBinPath + @"\Reports" + @"\" + sReportfile;
            JALRABEXPrint pForm = new JALRABEXPrint(sRptFullPath, sName, ds, p.ToArray());

            pForm.Text = "Print - " + sTitle;
            pForm.StartPosition = FormStartPosition.CenterScreen;
            pForm.ShowDialog();
        }
    }
}
