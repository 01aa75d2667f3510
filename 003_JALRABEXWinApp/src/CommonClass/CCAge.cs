/*
 * Builds, runs and prints ageing reports that spread the open balance of each ledger document over
 * age columns. The AgeingQuery methods net the GL summary lines of a document, together with the
 * lines that refer to it, into one signed row per document. The 13-parameter getAgeingAnalysisNew
 * methods wrap that text with AgeN bucket columns and a Category label, run it and tidy the rows,
 * while the older overload builds a similar query of its own. updateDatasetValue or
 * updateDatasetValueJob then copies the result, chooses the amount and grouping fields and appends
 * one dummy row per category, and ReportPrint hands the set to the print form. Category strings
 * start with a two-digit index and must be built the same way in the query methods and in the
 * dummy rows. Company code, chart buffer and formats come from the shared CurrentAccess state, and
 * getAgeingType fills the age type, column count and day range controls from a stored layout.
 */
using System;
using System.Linq;
using System.Xml;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.Collections.Generic;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;

namespace JALRABEX.WinApp.CommonClass
{
    #region Model

    /// <summary>
    /// This class is the common function for Ageing Report
    /// </summary>
    public static class CCAge
    {
        #region Query

        /// <summary>
        /// Get Chart Code string based from Address Type
        /// </summary>
        /// <param name="iAddrType">Address Type</param>
        /// <returns>Query</returns>
        public static string getChartCode(int iAddrType)
        {
            // Category codes of the chart accounts to include: iAddrType 1 keeps '12', 2 keeps
            // '22', and any other value, such as 0, keeps both.
            string sChartCode = "('12', '22')";
            if (iAddrType == 1)
                sChartCode = "('12')";
            else if (iAddrType == 2)
                sChartCode = "('22')";

            string sChartResult = "";
            // Filters the chart rows already held in CurrentAccess.buffer; the category list built
            // above is spliced into a DataTable.Select expression.
            DataRow[] drResult = CurrentAccess.buffer.bfChart.Data.Select("sCategoryCode IN " + sChartCode);
            foreach (DataRow dr in drResult)
            {
                // Joins the matching chart codes into a quoted, comma-separated list; for example
                // codes 1201 and 1202 give '1201', '1202'. With no matching row the result stays
                // an empty string.
                if (sChartResult == "")
                    sChartResult = "'" + dr["sChartCode"] + "'";
                else
                    sChartResult += ", '" + dr["sChartCode"] + "'";
            }
            // The value is meant for the inside of an SQL IN clause; the callers add the
            // surrounding parentheses.
            return sChartResult;
        } //eof getChartCode

        /// <summary>
        /// Ensure the filter is a comma separated list of quoted string literals for an IN clause
        /// </summary>
        /// <param name="sList">List of quoted codes</param>
        /// <returns>The same list</returns>
        private static string getInList(string sList)
        {
            // Reads the list as a small state machine: bExpectValue is true when the next token
            // must be a quoted literal and false when only a comma may come next. Whitespace is
            // skipped between tokens.
            bool bExpectValue = true;
            int i = 0;
            while (i < sList.Length)
            {
                char c = sList[i];
                if (char.IsWhiteSpace(c))
                    i++;
                else if (bExpectValue && c == '\'')
                {
                    // Inside a literal, a quote followed by another quote is an escaped quote and
                    // stays in the value; a single quote ends the literal. Running off the end
                    // before the closing quote throws.
                    i++;
                    while (true)
                    {
                        if (i >= sList.Length)
                            throw new ArgumentException("Invalid filter list.");
                        if (sList[i] == '\'')
                        {
                            // Example: 'A''B' is read as one literal, because the quote pair is
                            // stepped over with i += 2 instead of closing the value.
                            if (i + 1 < sList.Length && sList[i + 1] == '\'')
                            {
                                i += 2;
                                continue;
                            }
                            i++;
                            break;
                        }
                        i++;
                    }
                    // After a closed literal only whitespace or a comma is accepted; a second
                    // literal without a comma, or any unquoted text, reaches the throwing else
                    // branch.
                    bExpectValue = false;
                }
                else if (!bExpectValue && c == ',')
                {
                    bExpectValue = true;
                    i++;
                }
                else
                    throw new ArgumentException("Invalid filter list.");
            }
            // A list that is empty, only whitespace, or ends with a comma leaves bExpectValue true
            // and is rejected. For example "'A', 'B'" passes, while "'A'," and "A" throw
            // ArgumentException.
            if (bExpectValue)
                throw new ArgumentException("Invalid filter list.");
            // The input comes back unchanged; the method only checks the shape of the list and
            // never rewrites it.
            return sList;
        } //eof getInList

        #endregion Chart Info

        #region Ageing Query

        /// <summary>
        /// Base query to get the Trade Debtor Analysis
        /// </summary>
        /// <param name="dtTo">End Date</param>
        /// <param name="iType">AR (1) or AP (2)</param>
        /// <param name="bReverse">Reverse the AR - Credit Note or AP -Debit Note</param>
        /// <param name="sBP">BP Code</param>
        /// <param name="sEmp">Employee Code</param>
        /// <returns>Query</returns>
        public static string AgeingQuery(DateTime dtTo, int iType, bool bReverse, string sBP, string sEmp, string sJob)
        {
            // The end date text is used twice below: once to limit the grouped GL lines and once
            // to limit the originating line picked for each group.
            string sEndDate = JALRABEXDate.DateToDBString(dtTo, false);
            // Chart code list for iType, spliced into the inner IN clause.
            string sChartResult = getChartCode(iType);

            // sIsGLDebit decides which side counts as positive in the signed sums: with 1 debit
            // lines add and credit lines subtract; with bReverse set the signs flip.
            string sIsGLDebit = "1"; //get the legit document which is debit
            if (bReverse)
                sIsGLDebit = "0"; //reverse, getting all the credit document

            // Outer select: for 'AO' groups the header fields come from the aggregate itself, for
            // every other group from row b, the GL line whose iGL_Id the inner query picked as the
            // originating line.
            string sSQL = "SELECT a.sDocuType, a.sDocuNum, sEmployeeCode,";
            sSQL += Environment.NewLine + "  CASE WHEN a.sDocuType = 'AO' THEN a.sDocuRef ELSE b.sDocuRef END AS sDocuRef,";
            sSQL += Environment.NewLine + "  CASE WHEN a.sDocuType = 'AO' THEN a.sBPCode ELSE b.sBPCode END AS sBPCode,";
            sSQL += Environment.NewLine + "  CASE WHEN a.sDocuType = 'AO' THEN a.sCurrencyCode ELSE b.sCurrencyCode END AS sCurrencyCode,";
            sSQL += Environment.NewLine + "  CASE WHEN a.sDocuType = 'AO' THEN a.dtGLDate ELSE b.dtGLDate END AS dtGLDate,";
            // Due date choice: 'AO' uses its own earliest GL date, 'JE' uses the GL date of the
            // originating line, and every other type uses that line's dtGLDueDate.
            sSQL += Environment.NewLine + "  CASE WHEN a.sDocuType = 'AO' THEN a.dtGLDate ELSE (CASE WHEN a.sDocuType = 'JE' THEN b.dtGLDate ELSE b.dtGLDueDate END) END AS dtGLDueDate,";
            sSQL += Environment.NewLine + "  nTAmt, nAAmt"; //TAmt below can either be positive or negative value
            sSQL += Environment.NewLine + "FROM (";
            sSQL += Environment.NewLine + "  SELECT"; //IV, CN, DN
            // Id is the largest iGL_Id among lines that are the document itself (sGLRef_1 equal to
            // sDocuType, or a blank sGLRef_1); groups that hold only lines referring to another
            // document get 0 instead.
            sSQL += Environment.NewLine + "    MAX(CASE WHEN sGLRef_1 = sDocuType OR ISNULL(sGLRef_1, '') = '' THEN iGL_Id ELSE 0 END) AS Id,"; //should be processed for IV, CN, DN, RC*
            sSQL += Environment.NewLine + "    MIN(dtGLDate) AS dtGLDate,";
            // BP, currency and reference are kept in the grouping only for 'AO' lines; other lines
            // use '' there, so all lines of one document collapse into one group whatever their BP
            // or currency.
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sBPCode ELSE '' END AS sBPCode,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sCurrencyCode ELSE '' END AS sCurrencyCode,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sGLRef_4 ELSE '' END AS sDocuRef,";
            // The group key is the referenced document (sGLRef_1, sGLRef_2) when a reference is
            // set, otherwise the line's own type and number, so a document and the lines that
            // refer to it net into one row.
            sSQL += Environment.NewLine + "    CASE WHEN ISNULL(sGLRef_1, '') = '' THEN sDocuType ELSE sGLRef_1 END AS sDocuType, CASE WHEN ISNULL(sGLRef_1, '') = '' THEN sDocuNum ELSE sGLRef_2 END AS sDocuNum,";
            //keep in view that some might be missing the Remarks, so best way is to get the doc from the summary
            sSQL += Environment.NewLine + "    SUM(CASE WHEN isGLDebit = " + sIsGLDebit + " THEN nGLTAmt ELSE -nGLTAmt END) AS nTAmt,";
            sSQL += Environment.NewLine + "    SUM(CASE WHEN isGLDebit = " + sIsGLDebit + " THEN nGLAAmt ELSE -nGLAAmt END) AS nAAmt";
            sSQL += Environment.NewLine + "  FROM jalrabexGLSummary";
            // Only lines of the CurrentAccess company, up to the end date, on the chosen chart
            // codes and with a non-null sGLRef_1 are aggregated; because of that last test the
            // blank checks above only match an empty sGLRef_1.
            sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND dtGLDate <= '" + sEndDate + "' AND sChartCode IN (" + sChartResult + ") AND sGLRef_1 IS NOT NULL";
            sSQL += Environment.NewLine + "  GROUP BY";
            sSQL += Environment.NewLine + "    CASE WHEN ISNULL(sGLRef_1, '') = '' THEN sDocuType ELSE sGLRef_1 END, CASE WHEN ISNULL(sGLRef_1, '') = '' THEN sDocuNum ELSE sGLRef_2 END,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sBPCode ELSE '' END,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sCurrencyCode ELSE '' END,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sGLRef_4 ELSE '' END";
            sSQL += Environment.NewLine + ") a";
            // The self-join is LEFT OUTER so that 'AO' groups, which need nothing from b, keep
            // their row.
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexGLSummary b ON a.Id = b.iGL_Id";
            // A non-'AO' group with no originating line has a null b.dtGLDate, which never
            // compares true, so it is dropped here. This WHERE must stay the last clause of the
            // base text, because callers append further AND conditions right after the returned
            // string.
            sSQL += Environment.NewLine + "WHERE (CASE WHEN a.sDocuType = 'AO' THEN a.dtGLDate ELSE b.dtGLDate END) <= '" + sEndDate + "'";
            // Each filter is skipped when it is empty or the literal 'All'; any other value must
            // be a quoted list that getInList accepts, or the call throws ArgumentException.
            if (sBP != "" && sBP != "'All'")
                sSQL += Environment.NewLine + "AND (CASE WHEN a.sDocuType = 'AO' THEN a.sBPCode ELSE b.sBPCode END) IN (" + getInList(sBP) + ")";
            // Null employee codes become the text 'NULL', so a list that contains 'NULL' selects
            // documents without an employee.
            if (sEmp != "" && sEmp != "'All'")
                sSQL += Environment.NewLine + "AND ISNULL(b.sEmployeeCode,'NULL') IN (" + getInList(sEmp) + ")";
            // Jobs use the same 'NULL' mapping; the test is on the job of the originating line b.
            if (sJob != "" && sJob != "'All'")
                sSQL += Environment.NewLine + "AND ISNULL(b.sJobCode,'NULL') IN (" + getInList(sJob) + ")";

            // The text has no ORDER BY and no closing parenthesis, because it is embedded as a
            // derived table by getAgeingAnalysisNew.
            return sSQL;
        } //eof AgeingQuery
        /// <summary>
        /// Same query as AgeingQuery, but sJobCode is added to the inner grouping and to the
        /// output, so a document whose lines carry different jobs yields one row per job, each with
        /// its own net amounts.
        /// </summary>
        public static string AgeingQueryJob(DateTime dtTo, int iType, bool bReverse, string sBP, string sEmp, string sJob)
        {
            string sEndDate = JALRABEXDate.DateToDBString(dtTo, false);
            string sChartResult = getChartCode(iType);

            string sIsGLDebit = "1"; //get the legit document which is debit
            if (bReverse)
                sIsGLDebit = "0"; //reverse, getting all the credit document

            // a.sJobCode comes from the grouped lines, while the job filter further down still
            // tests b.sJobCode of the originating line.
            string sSQL = "SELECT a.sDocuType, a.sDocuNum, sEmployeeCode, a.sJobCode,";
            sSQL += Environment.NewLine + "  CASE WHEN a.sDocuType = 'AO' THEN a.sDocuRef ELSE b.sDocuRef END AS sDocuRef,";
            sSQL += Environment.NewLine + "  CASE WHEN a.sDocuType = 'AO' THEN a.sBPCode ELSE b.sBPCode END AS sBPCode,";
            sSQL += Environment.NewLine + "  CASE WHEN a.sDocuType = 'AO' THEN a.sCurrencyCode ELSE b.sCurrencyCode END AS sCurrencyCode,";
            sSQL += Environment.NewLine + "  CASE WHEN a.sDocuType = 'AO' THEN a.dtGLDate ELSE b.dtGLDate END AS dtGLDate,";
            sSQL += Environment.NewLine + "  CASE WHEN a.sDocuType = 'AO' THEN a.dtGLDate ELSE (CASE WHEN a.sDocuType = 'JE' THEN b.dtGLDate ELSE b.dtGLDueDate END) END AS dtGLDueDate,";
            sSQL += Environment.NewLine + "  nTAmt, nAAmt"; //TAmt below can either be positive or negative value
            sSQL += Environment.NewLine + "FROM (";
            sSQL += Environment.NewLine + "  SELECT"; //IV, CN, DN
            sSQL += Environment.NewLine + "    MAX(CASE WHEN sGLRef_1 = sDocuType OR ISNULL(sGLRef_1, '') = '' THEN iGL_Id ELSE 0 END) AS Id,"; //should be processed for IV, CN, DN, RC*
            // sJobCode is selected here and grouped at the end of the GROUP BY, so each job of a
            // document is aggregated on its own.
            sSQL += Environment.NewLine + "    MIN(dtGLDate) AS dtGLDate, sJobCode,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sBPCode ELSE '' END AS sBPCode,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sCurrencyCode ELSE '' END AS sCurrencyCode,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sGLRef_4 ELSE '' END AS sDocuRef,";
            sSQL += Environment.NewLine + "    CASE WHEN ISNULL(sGLRef_1, '') = '' THEN sDocuType ELSE sGLRef_1 END AS sDocuType, CASE WHEN ISNULL(sGLRef_1, '') = '' THEN sDocuNum ELSE sGLRef_2 END AS sDocuNum,";
            //keep in view that some might be missing the Remarks, so best way is to get the doc from the summary
            sSQL += Environment.NewLine + "    SUM(CASE WHEN isGLDebit = " + sIsGLDebit + " THEN nGLTAmt ELSE -nGLTAmt END) AS nTAmt,";
            sSQL += Environment.NewLine + "    SUM(CASE WHEN isGLDebit = " + sIsGLDebit + " THEN nGLAAmt ELSE -nGLAAmt END) AS nAAmt";
            sSQL += Environment.NewLine + "  FROM jalrabexGLSummary";
            sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND dtGLDate <= '" + sEndDate + "' AND sChartCode IN (" + sChartResult + ") AND sGLRef_1 IS NOT NULL";
            sSQL += Environment.NewLine + "  GROUP BY";
            sSQL += Environment.NewLine + "    CASE WHEN ISNULL(sGLRef_1, '') = '' THEN sDocuType ELSE sGLRef_1 END, CASE WHEN ISNULL(sGLRef_1, '') = '' THEN sDocuNum ELSE sGLRef_2 END,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sBPCode ELSE '' END,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sCurrencyCode ELSE '' END,";
            // Grouping by job also splits the Id choice: a job group that holds no originating
            // line gets Id 0 and, not being 'AO', is removed by the outer date test.
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sGLRef_4 ELSE '' END, sJobCode";
            sSQL += Environment.NewLine + ") a";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexGLSummary b ON a.Id = b.iGL_Id";
            sSQL += Environment.NewLine + "WHERE (CASE WHEN a.sDocuType = 'AO' THEN a.dtGLDate ELSE b.dtGLDate END) <= '" + sEndDate + "'";
            // Filters behave exactly as in AgeingQuery: skipped for empty or 'All', otherwise
            // checked by getInList.
            if (sBP != "" && sBP != "'All'")
                sSQL += Environment.NewLine + "AND (CASE WHEN a.sDocuType = 'AO' THEN a.sBPCode ELSE b.sBPCode END) IN (" + getInList(sBP) + ")";
            if (sEmp != "" && sEmp != "'All'")
                sSQL += Environment.NewLine + "AND ISNULL(b.sEmployeeCode,'NULL') IN (" + getInList(sEmp) + ")";
            if (sJob != "" && sJob != "'All'")
                sSQL += Environment.NewLine + "AND ISNULL(b.sJobCode,'NULL') IN (" + getInList(sJob) + ")";

            return sSQL;
        } //eof AgeingQuery

        /// <summary>
        /// Same as AgeingQuery except that the sGLRef_1 IS NOT NULL test is absent, so lines with
        /// no reference at all are grouped under their own type and number and can appear as
        /// documents.
        /// </summary>
        public static string AgeingQueryJournal(DateTime dtTo, int iType, bool bReverse, string sBP, string sEmp, string sJob)
        {
            string sEndDate = JALRABEXDate.DateToDBString(dtTo, false);
            string sChartResult = getChartCode(iType);

            string sIsGLDebit = "1"; //get the legit document which is debit
            if (bReverse)
                sIsGLDebit = "0"; //reverse, getting all the credit document

            string sSQL = "SELECT a.sDocuType, a.sDocuNum, sEmployeeCode,";
            sSQL += Environment.NewLine + "  CASE WHEN a.sDocuType = 'AO' THEN a.sDocuRef ELSE b.sDocuRef END AS sDocuRef,";
            sSQL += Environment.NewLine + "  CASE WHEN a.sDocuType = 'AO' THEN a.sBPCode ELSE b.sBPCode END AS sBPCode,";
            sSQL += Environment.NewLine + "  CASE WHEN a.sDocuType = 'AO' THEN a.sCurrencyCode ELSE b.sCurrencyCode END AS sCurrencyCode,";
            sSQL += Environment.NewLine + "  CASE WHEN a.sDocuType = 'AO' THEN a.dtGLDate ELSE b.dtGLDate END AS dtGLDate,";
            sSQL += Environment.NewLine + "  CASE WHEN a.sDocuType = 'AO' THEN a.dtGLDate ELSE (CASE WHEN a.sDocuType = 'JE' THEN b.dtGLDate ELSE b.dtGLDueDate END) END AS dtGLDueDate,";
            sSQL += Environment.NewLine + "  nTAmt, nAAmt"; //TAmt below can either be positive or negative value
            sSQL += Environment.NewLine + "FROM (";
            sSQL += Environment.NewLine + "  SELECT"; //IV, CN, DN
            sSQL += Environment.NewLine + "    MAX(CASE WHEN sGLRef_1 = sDocuType OR ISNULL(sGLRef_1, '') = '' THEN iGL_Id ELSE 0 END) AS Id,"; //should be processed for IV, CN, DN, RC*
            sSQL += Environment.NewLine + "    MIN(dtGLDate) AS dtGLDate,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sBPCode ELSE '' END AS sBPCode,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sCurrencyCode ELSE '' END AS sCurrencyCode,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sGLRef_4 ELSE '' END AS sDocuRef,";
            sSQL += Environment.NewLine + "    CASE WHEN ISNULL(sGLRef_1, '') = '' THEN sDocuType ELSE sGLRef_1 END AS sDocuType, CASE WHEN ISNULL(sGLRef_1, '') = '' THEN sDocuNum ELSE sGLRef_2 END AS sDocuNum,";
            //keep in view that some might be missing the Remarks, so best way is to get the doc from the summary
            sSQL += Environment.NewLine + "    SUM(CASE WHEN isGLDebit = " + sIsGLDebit + " THEN nGLTAmt ELSE -nGLTAmt END) AS nTAmt,";
            sSQL += Environment.NewLine + "    SUM(CASE WHEN isGLDebit = " + sIsGLDebit + " THEN nGLAAmt ELSE -nGLAAmt END) AS nAAmt";
            sSQL += Environment.NewLine + "  FROM jalrabexGLSummary";
            // Without the non-null test, ISNULL turns a missing sGLRef_1 into '', which sends such
            // lines to the own-document branch of each CASE and makes them eligible as the
            // originating line.
            sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND dtGLDate <= '" + sEndDate + "' AND sChartCode IN (" + sChartResult + ")";
            sSQL += Environment.NewLine + "  GROUP BY";
            sSQL += Environment.NewLine + "    CASE WHEN ISNULL(sGLRef_1, '') = '' THEN sDocuType ELSE sGLRef_1 END, CASE WHEN ISNULL(sGLRef_1, '') = '' THEN sDocuNum ELSE sGLRef_2 END,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sBPCode ELSE '' END,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sCurrencyCode ELSE '' END,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sGLRef_4 ELSE '' END";
            sSQL += Environment.NewLine + ") a";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexGLSummary b ON a.Id = b.iGL_Id";
            sSQL += Environment.NewLine + "WHERE (CASE WHEN a.sDocuType = 'AO' THEN a.dtGLDate ELSE b.dtGLDate END) <= '" + sEndDate + "'";
            // Filters are applied exactly as in AgeingQuery, after the trailing WHERE.
            if (sBP != "" && sBP != "'All'")
                sSQL += Environment.NewLine + "AND (CASE WHEN a.sDocuType = 'AO' THEN a.sBPCode ELSE b.sBPCode END) IN (" + getInList(sBP) + ")";
            if (sEmp != "" && sEmp != "'All'")
                sSQL += Environment.NewLine + "AND ISNULL(b.sEmployeeCode,'NULL') IN (" + getInList(sEmp) + ")";
            if (sJob != "" && sJob != "'All'")
                sSQL += Environment.NewLine + "AND ISNULL(b.sJobCode,'NULL') IN (" + getInList(sJob) + ")";

            return sSQL;
        } //eof AgeingQueryJournal

        #endregion Ageing Query

        #region Updated for new Datasource

        /// <summary>
        /// Wraps AgeingQuery in an outer select that adds one AgeN amount column per bucket and,
        /// for Day and Month, a Category label computed in SQL. After the query runs, each row gets
        /// its currency format, Year rows get their Category, and zero bucket amounts become
        /// DBNull.
        /// </summary>
        public static DataSet getAgeingAnalysisNew
            (string sAgeType, int iAgeRecur, int iAgeRange, DateTime dtTo, int iType, bool bReverse, string sBP, string sEmp, string sJob, bool bDocu, bool isExcludeReceipt, bool bSort, string sColFormat)
        {
            // Names of the AgeN columns, reused after the query runs to blank the zero amounts.
            List<string> lstAmountFields = new List<string>(); //catch the amount fields for later iteration

            // dtFrom is the newest bucket boundary and moves one step per bucket: Day starts at
            // dtTo, Month at the first day of dtTo's month, Year at the company's accounting
            // period start.
            DateTime dtFrom = dtTo;
            int iRecur = iAgeRecur;

            if (sAgeType == "Month")
                dtFrom = JALRABEXDate.MonthStart(dtTo);
            else if (sAgeType == "Year")
            {
                dtFrom = JALRABEXUtility.getCompanyStartAccPeriod(dtTo);
                // Year always yields 12 monthly columns, Age0 to Age11, whatever iAgeRecur holds.
                iRecur = 11;
            }
            //both SO and PO has dtGLDueDate
            string sField = "dtGLDueDate";
            // Bucketing date: the due date by default, the GL document date when bDocu is set.
            if (bDocu)
                sField = "dtGLDate";

            // Fixed output columns; DocuType joins type and number with '|', and Format, BPGroup,
            // BPName and Amount are placeholders that are filled later here or in
            // updateDatasetValue.
            string sSQL = "SELECT sDocuType + '|' + sDocuNum AS DocuType, CASE WHEN ISNULL(sDocuRef, '') = '' THEN sDocuNum ELSE sDocuNum + ' - ' + sDocuRef END AS Document,";
            sSQL += Environment.NewLine + "dtGLDate AS Date, dtGLDueDate AS DueDate, a.sBPCode AS BPCode, sBPName AS BP, sEmployeeCode AS Employee, sCurrencyCode AS Currency,";
            sSQL += Environment.NewLine + "nTAmt AS TAmount, nAAmt AS AAmount,";
            sSQL += Environment.NewLine + "'' AS Format, '' AS BPGroup, '' AS BPName, 0.00 AS Amount";

            // sBackStartDate and sBackEndDate carry the current and the previous boundary from one
            // loop pass to the next, and sCase collects one WHEN per bucket for the Category
            // column.
            string sBackStartDate = "";
            string sBackEndDate = "";
            string sCase = "CASE";

            #region create the age column

            if (sAgeType == "Day" || sAgeType == "Month")
            {
                // Worked example for Day with iAgeRange 30 and iAgeRecur 3, with dtTo as day D:
                // Age0 is date >= D, Age1 is >= D-30 and < D, Age2 is >= D-60 and < D-30, Age3 is
                // < D-60. The labels come out as 00CURRENT, 011 - 30 Days, 0231 - 60 Days and 03>
                // 60 Days.
                for (int iLoop = 0; iLoop <= iAgeRecur; iLoop++)
                {
                    // Shifting first makes sBackEndDate the start of the previous pass, the
                    // exclusive upper limit of this bucket; on the first pass it is still empty
                    // and unused.
                    sBackEndDate = sBackStartDate; //not for day/month, but required for year
                    sBackStartDate = JALRABEXDate.DateToDBString(dtFrom, true);

                    // Column names follow the loop index, so this list and the SQL columns stay in
                    // step.
                    lstAmountFields.Add("Age" + iLoop.ToString());

                    if (iLoop == 0)
                    {
                        sSQL += Environment.NewLine + ", (CASE WHEN " + sField + " >= '" + sBackStartDate + "' THEN nTAmt ELSE 0 END) AS Age" + iLoop.ToString();
                        // The two-digit prefix from ToString("00") makes the labels sort as text
                        // in bucket order, and the text after it is what the report shows.
                        sCase += " WHEN (" + sField + ") >= '" + sBackStartDate + "' THEN '" + iLoop.ToString("00") + "CURRENT'";
                    }
                    else if (iLoop == iAgeRecur)
                    {
                        // The last bucket has no lower limit: everything older than the previous
                        // boundary falls into it.
                        sSQL += Environment.NewLine + ", (CASE WHEN " + sField + " < '" + sBackEndDate + "' THEN nTAmt ELSE 0 END) AS Age" + iLoop.ToString();
                        sCase += " WHEN " + sField + " < '" + sBackEndDate + "' THEN '" + iLoop.ToString("00") + "> ";
                        if (sAgeType == "Month")
                            sCase += iLoop.ToString() + " Month'";
                        else
                            sCase += (iAgeRange * (iLoop - 1)).ToString() + " Days'";
                    }
                    else
                    {
                        // Middle buckets run from the current boundary, inclusive, to the previous
                        // one, exclusive, so with the first and last buckets they split the
                        // non-null dates with no gap or overlap.
                        sSQL += Environment.NewLine + ", (CASE WHEN (" + sField + ") >= '" + sBackStartDate + "' AND " + sField + " < '" + sBackEndDate + "' THEN nTAmt ELSE 0 END) AS Age" + iLoop.ToString();
                        sCase += " WHEN " + sField + " >= '" + sBackStartDate + "' AND " + sField + " < '" + sBackEndDate + "' THEN '" + iLoop.ToString("00");
                        // Month labels repeat the count after the prefix; for example pass 2 gives
                        // 02 followed by 2 Month, that is 022 Month.
                        if (sAgeType == "Month")
                            sCase += iLoop.ToString() + " Month'";
                        else
                            sCase += (iAgeRange * (iLoop - 1) + 1).ToString() + " - " + (iAgeRange * iLoop).ToString() + " Days'";
                    }

                    // Month steps one calendar month back from the month start; Day steps back
                    // iAgeRange days.
                    if (sAgeType == "Month")
                        dtFrom = dtFrom.AddMonths(-1);
                    else
                        dtFrom = dtFrom.AddDays(-iAgeRange);
                }
                // Dates that match no WHEN, such as null dates, get an empty Category.
                sCase += " ELSE '' END";

                sSQL += Environment.NewLine + ", " + sCase + " AS Category";
            }
            else if (sAgeType == "Year")
            {
                // Year columns run forward from the period start: Age0 holds everything up to the
                // end of the first month, Age11 everything from the start of the twelfth month,
                // and Age1 to Age10 one calendar month each.
                for (int iLoop = 0; iLoop <= iRecur; iLoop++)
                {
                    sBackStartDate = JALRABEXDate.DateToDBString(dtFrom, true);
                    // The month end text uses the other DateToDBString form, and the Year tests
                    // compare with <= against it instead of the half-open < used for Day and
                    // Month.
                    sBackEndDate = JALRABEXDate.DateToDBString(JALRABEXDate.MonthEnd(dtFrom), false);

                    lstAmountFields.Add("Age" + iLoop.ToString());

                    if (iLoop == 0)
                        sSQL += Environment.NewLine + ", (CASE WHEN (" + sField + ") <= '" + sBackEndDate + "' THEN nTAmt ELSE 0 END) AS Age" + iLoop.ToString();
                    else if (iLoop == 11)
                        sSQL += Environment.NewLine + ", (CASE WHEN (" + sField + ") >= '" + sBackStartDate + "' THEN nTAmt ELSE 0 END) AS Age" + iLoop.ToString();
                    else
                        sSQL += Environment.NewLine + ", (CASE WHEN (" + sField + ") >= '" + sBackStartDate + "' AND " + sField + " <= '" + sBackEndDate + "' THEN nTAmt ELSE 0 END) AS Age" + iLoop.ToString();

                    dtFrom = dtFrom.AddMonths(1);
                }

                // Year leaves Category empty in SQL; it is computed for each row after the query
                // runs.
                sSQL += Environment.NewLine + ", '' AS Category";
            }

            #endregion create the age column

            #region create sub query

            sSQL += Environment.NewLine + "FROM (";
            // The base query becomes the derived table a, and its trailing WHERE is what the
            // receipt condition below extends.
            sSQL += Environment.NewLine + AgeingQuery(dtTo, iType, bReverse, sBP, sEmp, sJob);
            ////upate the sql
            if (isExcludeReceipt)
            {
                // Keeps only rows whose originating line refers back to the same document number,
                // has no reference number, or is an 'AO' line; 'AO' groups have a null b and pass
                // through the IS NULL test.
                sSQL += Environment.NewLine + " AND (a.sDocuNum = b.sGLRef_2 OR b.sGLRef_2 IS NULL OR b.sGLRef_1 = 'AO') ";
            }

            sSQL += Environment.NewLine + ") a";
            // The BP master supplies sBPName; LEFT OUTER keeps rows whose BP code has no master
            // record, with a null name.
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexBP bp ON a.sBPCode = bp.sBPCode";
            // Rows whose transaction and home-currency net amounts are both zero, i.e. fully
            // settled documents, are dropped.
            sSQL += Environment.NewLine + "  WHERE (ISNULL(nTAmt, 0) + ISNULL(nTAmt, 0) <> 0 OR ISNULL(nAAmt, 0) + ISNULL(nAAmt, 0) <> 0) ";

            #endregion create sub query

            // ORDER BY is appended without a new line; the previous text ends with a space, which
            // keeps the keywords apart.
            if (bSort)
                sSQL += "ORDER BY dtGLDate, sDocuNum";
            else
                sSQL += "ORDER BY sDocuNum ";

            #region update the values

            // Runs the text; the rows of the first table are then changed in place before the
            // DataSet is returned.
            DataSet dsRpt = JALRABEXUtility.getDataSet(sSQL, false);
            foreach (DataRow dr in dsRpt.Tables[0].Rows)
            {
                //this is to get the format for each currency
                dr["Format"] = JALRABEXUtility.getDecimalFormat(dr["Currency"] + "", true);

                int iCat = 0;
                // Reads back the same date that drove the SQL buckets: the due date by default,
                // the document date with bDocu.
                if (bDocu)
                    dtFrom = JALRABEXConvert.ToDateTime(dr["Date"]);
                else
                    dtFrom = JALRABEXConvert.ToDateTime(dr["DueDate"]);

                string sCat = "";
                // Only Year computes Category here, since Day and Month already got it from the
                // SQL CASE.
                if (sAgeType == "Year")
                {
                    DateTime dtCalendarYearStart = JALRABEXUtility.getCompanyStartAccPeriod(dtTo);
                    // Dates before the period start take the first column's label; otherwise
                    // JALRABEXDate.DateDiff in months from the period start picks the column,
                    // capped at 11, so the prefix runs 00 to 11 like the AgeN columns.
                    if (dtFrom < dtCalendarYearStart)
                        sCat = "00" + dtCalendarYearStart.ToString(sColFormat);
                    else
                    {
                        iCat = JALRABEXDate.DateDiff("M", dtCalendarYearStart, dtFrom);
                        if (iCat > 11)
                        {
                            iCat = 11;
                            sCat = iCat.ToString("00") + dtCalendarYearStart.AddMonths(11).ToString(sColFormat);
                        }
                        else
                            sCat = iCat.ToString("00") + dtFrom.ToString(sColFormat);
                    }
                    dr["Category"] = sCat;
                }

                // Zero bucket amounts become DBNull so the report prints blanks instead of zeros;
                // non-zero values stay as they are.
                foreach (string sAmt in lstAmountFields)
                {
                    decimal nAmt = JALRABEXConvert.ToDecimal(dr[sAmt]);
                    if (nAmt == 0)
                        dr[sAmt] = DBNull.Value;
                }
            }

            #endregion update the values

            return dsRpt;
        } //eof getAgeingAnalysisNew

        #region For JOB

        /// <summary>
        /// Same flow as getAgeingAnalysisNew but over AgeingQueryJob; the output adds a Job column
        /// and an Overdue placeholder that updateDatasetValueJob fills.
        /// </summary>
        public static DataSet getAgeingAnalysisNewJob
            (string sAgeType, int iAgeRecur, int iAgeRange, DateTime dtTo, int iType, bool bReverse, string sBP, string sEmp, string sJob, bool bDocu, bool isExcludeReceipt, bool bSort, string sColFormat)
        {
            List<string> lstAmountFields = new List<string>(); //catch the amount fields for later iteration

            DateTime dtFrom = dtTo;
            int iRecur = iAgeRecur;

            if (sAgeType == "Month")
                dtFrom = JALRABEXDate.MonthStart(dtTo);
            else if (sAgeType == "Year")
            {
                dtFrom = JALRABEXUtility.getCompanyStartAccPeriod(dtTo);
                iRecur = 11;
            }
            //both SO and PO has dtGLDueDate
            string sField = "dtGLDueDate";
            if (bDocu)
                sField = "dtGLDate";

            string sSQL = "SELECT sDocuType + '|' + sDocuNum AS DocuType, CASE WHEN ISNULL(sDocuRef, '') = '' THEN sDocuNum ELSE sDocuNum + ' - ' + sDocuRef END AS Document,";
            sSQL += Environment.NewLine + "dtGLDate AS Date, dtGLDueDate AS DueDate, a.sBPCode AS BPCode, sBPName AS BP, sEmployeeCode AS Employee, sCurrencyCode AS Currency, sJobCode AS Job,";
            sSQL += Environment.NewLine + "nTAmt AS TAmount, nAAmt AS AAmount,";
            // Overdue starts at 0.00 and is later set per row to Amount minus Age0.
            sSQL += Environment.NewLine + "'' AS Format, '' AS BPGroup, '' AS BPName, 0.00 AS Amount, 0.00 AS Overdue";

            string sBackStartDate = "";
            string sBackEndDate = "";
            string sCase = "CASE";

            #region create the age column

            if (sAgeType == "Day" || sAgeType == "Month")
            {
                // Boundaries and labels are built exactly as in getAgeingAnalysisNew, including
                // the half-open middle buckets and the catch-all last bucket.
                for (int iLoop = 0; iLoop <= iAgeRecur; iLoop++)
                {
                    sBackEndDate = sBackStartDate; //not for day/month, but required for year
                    sBackStartDate = JALRABEXDate.DateToDBString(dtFrom, true);

                    lstAmountFields.Add("Age" + iLoop.ToString());

                    if (iLoop == 0)
                    {
                        sSQL += Environment.NewLine + ", (CASE WHEN " + sField + " >= '" + sBackStartDate + "' THEN nTAmt ELSE 0 END) AS Age" + iLoop.ToString();
                        sCase += " WHEN (" + sField + ") >= '" + sBackStartDate + "' THEN '" + iLoop.ToString("00") + "CURRENT'";
                    }
                    else if (iLoop == iAgeRecur)
                    {
                        sSQL += Environment.NewLine + ", (CASE WHEN " + sField + " < '" + sBackEndDate + "' THEN nTAmt ELSE 0 END) AS Age" + iLoop.ToString();
                        sCase += " WHEN " + sField + " < '" + sBackEndDate + "' THEN '" + iLoop.ToString("00") + "> ";
                        if (sAgeType == "Month")
                            sCase += iLoop.ToString() + " Month'";
                        else
                            sCase += (iAgeRange * (iLoop - 1)).ToString() + " Days'";
                    }
                    else
                    {
                        sSQL += Environment.NewLine + ", (CASE WHEN (" + sField + ") >= '" + sBackStartDate + "' AND " + sField + " < '" + sBackEndDate + "' THEN nTAmt ELSE 0 END) AS Age" + iLoop.ToString();
                        sCase += " WHEN " + sField + " >= '" + sBackStartDate + "' AND " + sField + " < '" + sBackEndDate + "' THEN '" + iLoop.ToString("00");
                        if (sAgeType == "Month")
                            sCase += iLoop.ToString() + " Month'";
                        else
                            sCase += (iAgeRange * (iLoop - 1) + 1).ToString() + " - " + (iAgeRange * iLoop).ToString() + " Days'";
                    }

                    if (sAgeType == "Month")
                        dtFrom = dtFrom.AddMonths(-1);
                    else
                        dtFrom = dtFrom.AddDays(-iAgeRange);
                }
                sCase += " ELSE '' END";

                sSQL += Environment.NewLine + ", " + sCase + " AS Category";
            }
            else if (sAgeType == "Year")
            {
                // Year again gives 12 monthly columns from the accounting period start, with open
                // ends on Age0 and Age11.
                for (int iLoop = 0; iLoop <= iRecur; iLoop++)
                {
                    sBackStartDate = JALRABEXDate.DateToDBString(dtFrom, true);
                    sBackEndDate = JALRABEXDate.DateToDBString(JALRABEXDate.MonthEnd(dtFrom), false);

                    lstAmountFields.Add("Age" + iLoop.ToString());

                    if (iLoop == 0)
                        sSQL += Environment.NewLine + ", (CASE WHEN (" + sField + ") <= '" + sBackEndDate + "' THEN nTAmt ELSE 0 END) AS Age" + iLoop.ToString();
                    else if (iLoop == 11)
                        sSQL += Environment.NewLine + ", (CASE WHEN (" + sField + ") >= '" + sBackStartDate + "' THEN nTAmt ELSE 0 END) AS Age" + iLoop.ToString();
                    else
                        sSQL += Environment.NewLine + ", (CASE WHEN (" + sField + ") >= '" + sBackStartDate + "' AND " + sField + " <= '" + sBackEndDate + "' THEN nTAmt ELSE 0 END) AS Age" + iLoop.ToString();

                    dtFrom = dtFrom.AddMonths(1);
                }

                sSQL += Environment.NewLine + ", '' AS Category";
            }

            #endregion create the age column

            #region create sub query

            sSQL += Environment.NewLine + "FROM (";
            // Job base query; the rest of this method matches the plain version, so a change to
            // the bucket logic has to be made in all three copies.
            sSQL += Environment.NewLine + AgeingQueryJob(dtTo, iType, bReverse, sBP, sEmp, sJob);
            ////upate the sql
            if (isExcludeReceipt)
            {
                // Same receipt condition as the plain version, appended after the base query's
                // trailing WHERE.
                sSQL += Environment.NewLine + " AND (a.sDocuNum = b.sGLRef_2 OR b.sGLRef_2 IS NULL OR b.sGLRef_1 = 'AO') ";
            }

            sSQL += Environment.NewLine + ") a";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexBP bp ON a.sBPCode = bp.sBPCode";
            sSQL += Environment.NewLine + "  WHERE (ISNULL(nTAmt, 0) + ISNULL(nTAmt, 0) <> 0 OR ISNULL(nAAmt, 0) + ISNULL(nAAmt, 0) <> 0) ";

            #endregion create sub query

            if (bSort)
                sSQL += "ORDER BY dtGLDate, sDocuNum";
            else
                sSQL += "ORDER BY sDocuNum ";

            #region update the values

            DataSet dsRpt = JALRABEXUtility.getDataSet(sSQL, false);
            // Post-processing mirrors the plain version; Job and Overdue keep the values the query
            // returned.
            foreach (DataRow dr in dsRpt.Tables[0].Rows)
            {
                //this is to get the format for each currency
                dr["Format"] = JALRABEXUtility.getDecimalFormat(dr["Currency"] + "", true);

                int iCat = 0;
                if (bDocu)
                    dtFrom = JALRABEXConvert.ToDateTime(dr["Date"]);
                else
                    dtFrom = JALRABEXConvert.ToDateTime(dr["DueDate"]);

                string sCat = "";
                if (sAgeType == "Year")
                {
                    DateTime dtCalendarYearStart = JALRABEXUtility.getCompanyStartAccPeriod(dtTo);
                    if (dtFrom < dtCalendarYearStart)
                        sCat = "00" + dtCalendarYearStart.ToString(sColFormat);
                    else
                    {
                        iCat = JALRABEXDate.DateDiff("M", dtCalendarYearStart, dtFrom);
                        if (iCat > 11)
                        {
                            iCat = 11;
                            sCat = iCat.ToString("00") + dtCalendarYearStart.AddMonths(11).ToString(sColFormat);
                        }
                        else
                            sCat = iCat.ToString("00") + dtFrom.ToString(sColFormat);
                    }
                    dr["Category"] = sCat;
                }

                foreach (string sAmt in lstAmountFields)
                {
                    decimal nAmt = JALRABEXConvert.ToDecimal(dr[sAmt]);
                    // Zero buckets become DBNull here too, which is the state
                    // updateDatasetValueJob later reads Age0 from.
                    if (nAmt == 0)
                        dr[sAmt] = DBNull.Value;
                }
            }

            #endregion update the values

            return dsRpt;
        } //eof getAgeingAnalysisNewJob

        #endregion For JOB

        #region For Journal

        /// <summary>
        /// Same flow as getAgeingAnalysisNew, but built on AgeingQueryJournal, so lines with no
        /// reference at all are aged as well.
        /// </summary>
        public static DataSet getAgeingAnalysisNewJournal
(string sAgeType, int iAgeRecur, int iAgeRange, DateTime dtTo, int iType, bool bReverse, string sBP, string sEmp, string sJob, bool bDocu, bool isExcludeReceipt, bool bSort, string sColFormat)
        {
            List<string> lstAmountFields = new List<string>(); //catch the amount fields for later iteration

            DateTime dtFrom = dtTo;
            int iRecur = iAgeRecur;

            if (sAgeType == "Month")
                dtFrom = JALRABEXDate.MonthStart(dtTo);
            else if (sAgeType == "Year")
            {
                dtFrom = JALRABEXUtility.getCompanyStartAccPeriod(dtTo);
                iRecur = 11;
            }
            //both SO and PO has dtGLDueDate
            string sField = "dtGLDueDate";
            if (bDocu)
                sField = "dtGLDate";

            string sSQL = "SELECT sDocuType + '|' + sDocuNum AS DocuType, CASE WHEN ISNULL(sDocuRef, '') = '' THEN sDocuNum ELSE sDocuNum + ' - ' + sDocuRef END AS Document,";
            sSQL += Environment.NewLine + "dtGLDate AS Date, dtGLDueDate AS DueDate, a.sBPCode AS BPCode, sBPName AS BP, sEmployeeCode AS Employee, sCurrencyCode AS Currency,";
            sSQL += Environment.NewLine + "nTAmt AS TAmount, nAAmt AS AAmount,";
            sSQL += Environment.NewLine + "'' AS Format, '' AS BPGroup, '' AS BPName, 0.00 AS Amount";

            string sBackStartDate = "";
            string sBackEndDate = "";
            string sCase = "CASE";

            #region create the age column

            if (sAgeType == "Day" || sAgeType == "Month")
            {
                // Day and Month buckets are built exactly as in the plain version, stepping dtFrom
                // back by iAgeRange days or one month per pass.
                for (int iLoop = 0; iLoop <= iAgeRecur; iLoop++)
                {
                    sBackEndDate = sBackStartDate; //not for day/month, but required for year
                    sBackStartDate = JALRABEXDate.DateToDBString(dtFrom, true);

                    lstAmountFields.Add("Age" + iLoop.ToString());

                    if (iLoop == 0)
                    {
                        sSQL += Environment.NewLine + ", (CASE WHEN " + sField + " >= '" + sBackStartDate + "' THEN nTAmt ELSE 0 END) AS Age" + iLoop.ToString();
                        sCase += " WHEN (" + sField + ") >= '" + sBackStartDate + "' THEN '" + iLoop.ToString("00") + "CURRENT'";
                    }
                    else if (iLoop == iAgeRecur)
                    {
                        sSQL += Environment.NewLine + ", (CASE WHEN " + sField + " < '" + sBackEndDate + "' THEN nTAmt ELSE 0 END) AS Age" + iLoop.ToString();
                        sCase += " WHEN " + sField + " < '" + sBackEndDate + "' THEN '" + iLoop.ToString("00") + "> ";
                        if (sAgeType == "Month")
                            sCase += iLoop.ToString() + " Month'";
                        else
                            sCase += (iAgeRange * (iLoop - 1)).ToString() + " Days'";
                    }
                    else
                    {
                        sSQL += Environment.NewLine + ", (CASE WHEN (" + sField + ") >= '" + sBackStartDate + "' AND " + sField + " < '" + sBackEndDate + "' THEN nTAmt ELSE 0 END) AS Age" + iLoop.ToString();
                        sCase += " WHEN " + sField + " >= '" + sBackStartDate + "' AND " + sField + " < '" + sBackEndDate + "' THEN '" + iLoop.ToString("00");
                        if (sAgeType == "Month")
                            sCase += iLoop.ToString() + " Month'";
                        else
                            sCase += (iAgeRange * (iLoop - 1) + 1).ToString() + " - " + (iAgeRange * iLoop).ToString() + " Days'";
                    }

                    if (sAgeType == "Month")
                        dtFrom = dtFrom.AddMonths(-1);
                    else
                        dtFrom = dtFrom.AddDays(-iAgeRange);
                }
                sCase += " ELSE '' END";

                sSQL += Environment.NewLine + ", " + sCase + " AS Category";
            }
            else if (sAgeType == "Year")
            {
                // Year columns match the plain version: open-ended first and last months around
                // ten single months.
                for (int iLoop = 0; iLoop <= iRecur; iLoop++)
                {
                    sBackStartDate = JALRABEXDate.DateToDBString(dtFrom, true);
                    sBackEndDate = JALRABEXDate.DateToDBString(JALRABEXDate.MonthEnd(dtFrom), false);

                    lstAmountFields.Add("Age" + iLoop.ToString());

                    if (iLoop == 0)
                        sSQL += Environment.NewLine + ", (CASE WHEN (" + sField + ") <= '" + sBackEndDate + "' THEN nTAmt ELSE 0 END) AS Age" + iLoop.ToString();
                    else if (iLoop == 11)
                        sSQL += Environment.NewLine + ", (CASE WHEN (" + sField + ") >= '" + sBackStartDate + "' THEN nTAmt ELSE 0 END) AS Age" + iLoop.ToString();
                    else
                        sSQL += Environment.NewLine + ", (CASE WHEN (" + sField + ") >= '" + sBackStartDate + "' AND " + sField + " <= '" + sBackEndDate + "' THEN nTAmt ELSE 0 END) AS Age" + iLoop.ToString();

                    dtFrom = dtFrom.AddMonths(1);
                }

                sSQL += Environment.NewLine + ", '' AS Category";
            }

            #endregion create the age column

            #region create sub query

            sSQL += Environment.NewLine + "FROM (";
            // Journal base query; the receipt condition and the BP join below attach to its
            // trailing WHERE as in the other two copies.
            sSQL += Environment.NewLine + AgeingQueryJournal(dtTo, iType, bReverse, sBP, sEmp, sJob);
            ////upate the sql
            if (isExcludeReceipt)
            {
                sSQL += Environment.NewLine + " AND (a.sDocuNum = b.sGLRef_2 OR b.sGLRef_2 IS NULL OR b.sGLRef_1 = 'AO') ";
            }

            sSQL += Environment.NewLine + ") a";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexBP bp ON a.sBPCode = bp.sBPCode";
            sSQL += Environment.NewLine + "  WHERE (ISNULL(nTAmt, 0) + ISNULL(nTAmt, 0) <> 0 OR ISNULL(nAAmt, 0) + ISNULL(nAAmt, 0) <> 0) ";

            #endregion create sub query

            if (bSort)
                sSQL += "ORDER BY dtGLDate, sDocuNum";
            else
                sSQL += "ORDER BY sDocuNum ";

            #region update the values

            // Rows are post-processed the same way: currency format, Year Category, and DBNull for
            // zero buckets.
            DataSet dsRpt = JALRABEXUtility.getDataSet(sSQL, false);
            foreach (DataRow dr in dsRpt.Tables[0].Rows)
            {
                //this is to get the format for each currency
                dr["Format"] = JALRABEXUtility.getDecimalFormat(dr["Currency"] + "", true);

                int iCat = 0;
                if (bDocu)
                    dtFrom = JALRABEXConvert.ToDateTime(dr["Date"]);
                else
                    dtFrom = JALRABEXConvert.ToDateTime(dr["DueDate"]);

                string sCat = "";
                if (sAgeType == "Year")
                {
                    DateTime dtCalendarYearStart = JALRABEXUtility.getCompanyStartAccPeriod(dtTo);
                    if (dtFrom < dtCalendarYearStart)
                        sCat = "00" + dtCalendarYearStart.ToString(sColFormat);
                    else
                    {
                        iCat = JALRABEXDate.DateDiff("M", dtCalendarYearStart, dtFrom);
                        if (iCat > 11)
                        {
                            iCat = 11;
                            sCat = iCat.ToString("00") + dtCalendarYearStart.AddMonths(11).ToString(sColFormat);
                        }
                        else
                            sCat = iCat.ToString("00") + dtFrom.ToString(sColFormat);
                    }
                    dr["Category"] = sCat;
                }

                foreach (string sAmt in lstAmountFields)
                {
                    decimal nAmt = JALRABEXConvert.ToDecimal(dr[sAmt]);
                    if (nAmt == 0)
                        dr[sAmt] = DBNull.Value;
                }
            }

            #endregion update the values

            return dsRpt;
        } //eof getAgeingAnalysisNewJournal

        #endregion For Journal

        #endregion Updated for new Datasource

        /// <summary>
        /// Get Ageing details
        /// </summary>
        /// <param name="isExcludeReceipt">if true will exclude receipt</param>
        /// <param name="bReverse">If FALSE, it is for debit documents</param>
        /// <param name="iType">Chart Code type, AR (1), AP (2), both (0)</param>
        /// <param name="bDocu">If FALSE, it is for the GL due date fields, else Document date</param>
        /// <param name="sAgeType">To indicate the ageing in Day, Month, or Year</param>
        /// <param name="iAgeRecur">Could be depending on the type - 6 (Day), 4 (Month), 12 (Year)</param>
        /// <param name="iAgeRange">If sAgeType is Day (x), the difference range between x days</param>
        /// <param name="dtTo">As At Date</param>
        /// <param name="sBP">BP Code</param>
        /// <param name="sEmp">Employee Code</param>
        /// <param name="bSort">To sort the document number</param>
        /// <param name="sColFormat">Format for the column</param>
        /// <returns>Dataset</returns>
        public static DataSet getAgeingAnalysisNew
            (bool isExcludeReceipt, bool bReverse, int iType, bool bDocu, string sAgeType, int iAgeRecur, int iAgeRange, DateTime dtTo, string sBP, string sEmp, bool bSort, string sColFormat)
        {
            //the generated menus
            List<string> lstAmountFields = new List<string>();

            // This overload builds its own two-part query and computes Category for every age type
            // in C# after the query runs; sEndDate limits every GL line it reads.
            string sEndDate = JALRABEXDate.DateToDBString(dtTo, false);

            // Here the variable holds a whole SQL condition rather than just 0 or 1.
            string sIsGLDebit = "isGLDebit = 1"; //get the legit document which is debit
            if (bReverse)
                sIsGLDebit = "isGLDebit = 0"; //reverse, getting all the credit document

            //the chart code - 12 (AR), 22 (AP)
            string sChartResult = "'12', '22'";
            // Category codes are compared directly with jalrabexChart.sCategoryCode in SQL,
            // instead of being expanded to chart codes through getChartCode.
            if (iType == 1)
                sChartResult = "'12'";
            else if (iType == 2)
                sChartResult = "'22'";

            //due date might be empty for RC, AE, CE, JE, PS, etc
            string sField = @"CASE WHEN ISNULL(dtDueDate, '1900-01-01') = '1900-01-01' THEN dtGLDate ELSE dtDueDate END";
            // A due date that is null or equal to 1900-01-01 falls back to the GL date, so such
            // documents age from their posting date.
            if (bDocu)
                sField = "dtGLDate";

            //base query includes the parameters
            string sSQL = @"SELECT sDocuType + '|' + sDocuNum AS DocuType, CASE WHEN ISNULL(sRef, '') = '' THEN sDocuNum ELSE sDocuNum + ' - ' + sRef END AS Document,";
            // DueDate repeats the same fallback so the C# bucketing below reads the same date the
            // SQL used.
            sSQL += Environment.NewLine + "dtGLDate AS Date, CASE WHEN ISNULL(dtDueDate, '1900-01-01') = '1900-01-01' THEN dtGLDate ELSE dtDueDate END AS DueDate,";
            sSQL += Environment.NewLine + @"age.sBPCode AS BPCode, sBPName AS BP, sEmpCode AS Employee, sCurrency AS Currency,";
            sSQL += Environment.NewLine + @"'' AS Format, '' AS Category, '' AS BPGroup, '' AS BPName, 0.00 AS Amount,";
            sSQL += Environment.NewLine + "TAmount, AAmount";

            #region create the ager column

            // Day buckets count whole days from the bucket date to the end date with DATEDIFF:
            // Age0 is 0 or fewer days, the last column more than iAgeRange*(n-1), and column i the
            // range above iAgeRange*(i-1) up to iAgeRange*i. With iAgeRange 30, 31 days lands in
            // Age2.
            if (sAgeType == "Day")
            {
                for (int iLoop = 0; iLoop <= iAgeRecur; iLoop++)
                {
                    lstAmountFields.Add("Age" + iLoop.ToString());
                    
                    if (iLoop == 0)
                        sSQL += Environment.NewLine + ", (CASE WHEN DATEDIFF(DAY, " + sField + ", '" + sEndDate + "') <= 0 THEN TAmount ELSE 0 END) AS Age" + iLoop.ToString();
                    else if (iLoop == iAgeRecur)
                        sSQL += Environment.NewLine + ", (CASE WHEN DATEDIFF(DAY, " + sField + ", '" + sEndDate + "') > " + (iAgeRange * (iLoop - 1)).ToString() + " THEN TAmount ELSE 0 END) AS Age" + iLoop.ToString();
                    else
                        sSQL += Environment.NewLine + ", (CASE WHEN DATEDIFF(DAY, " + sField + ", '" + sEndDate + "') > " + (iAgeRange * (iLoop - 1)).ToString() + " AND DATEDIFF(DAY, " + sField + ", '" + sEndDate + "') <= " + (iAgeRange * iLoop).ToString() + " THEN TAmount ELSE 0 END) AS Age" + iLoop.ToString();
                }
            }
            // Month buckets are calendar months counted back from dtTo's month: Age0 is the
            // current month and later, the last column everything up to the end of its month, the
            // others one month each.
            if (sAgeType == "Month")
            {
                DateTime dtStartDate = JALRABEXDate.MonthStart(dtTo);
                string sMonthStartDate;
                string sMonthEndDate;

                for (int iLoop = 0; iLoop <= iAgeRecur; iLoop++)
                {
                    lstAmountFields.Add("Age" + iLoop.ToString());

                    sMonthStartDate = JALRABEXDate.DateToDBString(dtStartDate, true);
                    sMonthEndDate = JALRABEXDate.DateToDBString(JALRABEXDate.MonthEnd(dtStartDate), false);

                    if (iLoop == 0)
                        sSQL += Environment.NewLine + ", (CASE WHEN " + sField + " >= '" + sMonthStartDate + "' THEN TAmount ELSE 0 END) AS Age" + iLoop.ToString();
                    else if (iLoop == iAgeRecur)
                        sSQL += Environment.NewLine + ", (CASE WHEN " + sField + " <= '" + sMonthEndDate + "' THEN TAmount ELSE 0 END) AS Age" + iLoop.ToString();
                    else
                        sSQL += Environment.NewLine + ", (CASE WHEN " + sField + " >= '" + sMonthStartDate + "' AND " + sField + " <= '" + sMonthEndDate + "' THEN TAmount ELSE 0 END) AS Age" + iLoop.ToString();

                    dtStartDate = dtStartDate.AddMonths(-1);
                }
            }
            if (sAgeType == "Year")
            {
                //inflexible, always screen from the start month for the fiscal year, for each column, will show only 1 month
                DateTime dtStartDate = JALRABEXUtility.getCompanyStartAccPeriod(dtTo);
                // The loop makes one pass per month start before the period end, moving forward a
                // month at a time.
                DateTime dtEndDate = JALRABEXUtility.getCompanyEndAccPeriod(dtTo);

                while (dtStartDate < dtEndDate)
                {
                    string sMonthStartDate = JALRABEXDate.DateToDBString(dtStartDate, true);
                    string sMonthEndDate = JALRABEXDate.DateToDBString(JALRABEXDate.MonthEnd(dtStartDate), false);

                    // Column names follow the calendar month, not the position in the period: a
                    // period starting in the fourth month gives Age3 first, then Age4, and wraps
                    // to Age0 after Age11.
                    int iLoop = dtStartDate.Month - 1;
                    lstAmountFields.Add("Age" + iLoop.ToString());
                    
                    //if same month, get the last of this month
                    if (dtStartDate == JALRABEXUtility.getCompanyStartAccPeriod(dtTo))
                        sSQL += Environment.NewLine + ", (CASE WHEN " + sField + " <= '" + sMonthEndDate + "' THEN TAmount ELSE 0 END) AS Age" + iLoop.ToString();
                    else
                        sSQL += Environment.NewLine + ", (CASE WHEN " + sField + " >= '" + sMonthStartDate + "' AND " + sField + " <= '" + sMonthEndDate + "' THEN TAmount ELSE 0 END) AS Age" + iLoop.ToString();

                    dtStartDate = dtStartDate.AddMonths(1);
                }
            }

            #endregion create the ager column

            #region create the sub query

            sSQL += Environment.NewLine + "FROM (";
            // Derived table age combines a, the originating documents, with b, the lines that
            // refer to them, and takes each header field from a, or from b when a has no row.
            sSQL += Environment.NewLine + "  SELECT CASE WHEN a.sDocuType IS NULL THEN b.sGLRef_1 ELSE a.sDocuType END AS sDocuType,";
            sSQL += Environment.NewLine + "  CASE WHEN a.sDocuType IS NULL THEN b.sGLRef_2 ELSE a.sDocuNum END AS sDocuNum,";
            sSQL += Environment.NewLine + "  CASE WHEN a.sCurrencyCode IS NULL THEN b.sCurrencyCode ELSE a.sCurrencyCode END AS sCurrency,";
            sSQL += Environment.NewLine + "  CASE WHEN a.dtGLDate IS NULL THEN b.dtGLDate ELSE a.dtGLDate END AS dtGLDate,";
            sSQL += Environment.NewLine + "  CASE WHEN a.dtGLDueDate IS NULL THEN b.dtGLDueDate ELSE a.dtGLDueDate END AS dtDueDate,";
            sSQL += Environment.NewLine + "  CASE WHEN a.sDocuRef IS NULL THEN b.sDocuRef ELSE a.sDocuRef END AS sRef,";
            sSQL += Environment.NewLine + "  CASE WHEN a.sBPCode IS NULL THEN b.sBPCode ELSE a.sBPCode END AS sBPCode,";
            sSQL += Environment.NewLine + "  a.sEmployeeCode AS sEmpCode, ISNULL(a.nTAmt, 0) + ISNULL(b.nTAmt, 0) AS TAmount, ISNULL(a.nAAmt, 0) + ISNULL(b.nAAmt, 0) AS AAmount"; //since only 1 record, just sum to get it in right +-
            sSQL += Environment.NewLine + "  FROM {|";
            sSQL += Environment.NewLine + "    SELECT sDocuType, sDocuNum, sBPCode, sEmployeeCode, gl.sCurrencyCode, sDocuRef, dtGLDate, dtGLDueDate,";
            sSQL += Environment.NewLine + "    SUM(CASE WHEN " + sIsGLDebit + " THEN nGLTAmt ELSE -nGLTAmt END) AS nTAmt, SUM(CASE WHEN " + sIsGLDebit + " THEN nGLAAmt ELSE -nGLAAmt END) AS nAAmt";
            sSQL += Environment.NewLine + "    FROM jalrabexGLSummary gl";
            sSQL += Environment.NewLine + "    LEFT OUTER JOIN jalrabexChart chart ON gl.sChartCode = chart.sChartCode";
            // a holds lines that are the document itself (sDocuType equal to sGLRef_1, or no
            // reference), grouped by document and its header fields.
            sSQL += Environment.NewLine + "    WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND dtGLDate <= '" + sEndDate + "' AND sCategoryCode IN (" + sChartResult + ") AND (sDocuType = sGLRef_1 OR sGLRef_1 IS NULL)";
            sSQL += Environment.NewLine + "    GROUP BY sDocuType, sDocuNum, sBPCode, sEmployeeCode, gl.sCurrencyCode, sDocuRef, dtGLDate, dtGLDueDate";
            // HAVING drops documents whose own lines already net to zero; the fixed isGLDebit = 1
            // sign here does not change that test, because negating a sum keeps it zero or
            // non-zero.
            sSQL += Environment.NewLine + "    HAVING SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) <> 0 OR SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) <> 0";
            sSQL += Environment.NewLine + "  |} a";
            sSQL += Environment.NewLine + "  FULL JOIN {|";
            sSQL += Environment.NewLine + "    SELECT sBPCode, sGLRef_1, sGLRef_2, sEmployeeCode, gl.sCurrencyCode, CASE WHEN sGLRef_1 = 'AO' THEN sGLRef_4 ELSE '' END AS sDocuRef, MIN(dtGLDate) AS dtGLDate, MIN(dtGLDueDate) AS dtGLDueDate,";
            sSQL += Environment.NewLine + "    SUM(CASE WHEN " + sIsGLDebit + " THEN nGLTAmt ELSE -nGLTAmt END) AS nTAmt, SUM(CASE WHEN " + sIsGLDebit + " THEN nGLAAmt ELSE -nGLAAmt END) AS nAAmt";
            sSQL += Environment.NewLine + "    FROM jalrabexGLSummary gl";
            sSQL += Environment.NewLine + "    LEFT OUTER JOIN jalrabexChart chart ON gl.sChartCode = chart.sChartCode";
            // b holds lines that refer to another document; a null sGLRef_1 makes the <> test
            // unknown, so unreferenced lines never enter b.
            sSQL += Environment.NewLine + "    WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND dtGLDate <= '" + sEndDate + "' AND sCategoryCode IN (" + sChartResult + ") AND sDocuType <> sGLRef_1";
            sSQL += Environment.NewLine + "    GROUP BY sGLRef_1, sGLRef_2, sBPCode, sEmployeeCode, gl.sCurrencyCode, CASE WHEN sGLRef_1 = 'AO' THEN sGLRef_4 ELSE '' END";
            sSQL += Environment.NewLine + "    HAVING SUM(CASE WHEN isGLDebit = 0 THEN nGLTAmt ELSE -nGLTAmt END) <> 0 OR SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) <> 0";
            // FULL JOIN on type, number and currency keeps documents with no referring lines as
            // well as referring lines whose document is not in a; a referring line in another
            // currency does not match and stays a separate row.
            sSQL += Environment.NewLine + "  |} b ON a.sDocuType = b.sGLRef_1 AND a.sDocuNum = b.sGLRef_2 AND a.sCurrencyCode = b.sCurrencyCode";
            // A b-only row has a null a.sDocuNum and a set b.sGLRef_2, so with receipts excluded
            // it survives only when b.sGLRef_1 is 'AO'.
            if (isExcludeReceipt)
            {
                //receipts such as AP or AR that originated from other bank/cash accounts are not checked here
                sSQL += Environment.NewLine + @"  WHERE (ISNULL(a.nTAmt, 0) + ISNULL(b.nTAmt, 0) <> 0 OR ISNULL(a.nAAmt, 0) + ISNULL(b.nAAmt, 0) <> 0) ";
                sSQL += Environment.NewLine + @" AND (a.sDocuNum = b.sGLRef_2 OR b.sGLRef_2 IS NULL OR b.sGLRef_1 = 'AO') ";
            }
            else
            {
                // Without the receipt option, every row with a non-zero combined amount is kept.
                sSQL += Environment.NewLine + @"  WHERE ISNULL(a.nTAmt, 0) + ISNULL(b.nTAmt, 0) <> 0 OR ISNULL(a.nAAmt, 0) + ISNULL(b.nAAmt, 0) <> 0 ";
            }
            sSQL += Environment.NewLine + ") age";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexBP bp ON age.sBPCode = bp.sBPcode";
            // Only rows that ended up with a document type are listed.
            sSQL += Environment.NewLine + @"WHERE sDocuType IS NOT NULL";
            // The BP filter tests the combined BP code, so a b-only row is filtered by the BP of
            // its referring lines.
            if (sBP != "" && sBP != "'All'")
                sSQL += Environment.NewLine + @"AND age.sBPCode IN (" + getInList(sBP) + ") ";
            if (sEmp != "" && sEmp != "'All'")
                sSQL += Environment.NewLine + @"AND ISNULL(sEmployeeCode,'NULL') IN (" + getInList(sEmp) + ") ";
            // ORDER BY always ends with sDocuNum; bSort puts dtGLDate in front of it.
            sSQL += Environment.NewLine + "ORDER BY ";
            if (bSort)
                sSQL += "dtGLDate, ";
            sSQL += "sDocuNum ";

            #endregion create the sub query

            #region update the values

            // Runs the query and derives Category for each row in C#, in the same
            // two-digit-prefixed form that updateDatasetValue uses for its dummy rows.
            DataSet dsRpt = JALRABEXUtility.getDataSet(sSQL, true);
            foreach (DataRow dr in dsRpt.Tables[0].Rows)
            {
                //this is to get the format for each currency
                dr["Format"] = JALRABEXUtility.getDecimalFormat(dr["Currency"] + "", true);
                
                int iCat = 0;
                DateTime dtFrom;
                if (bDocu)
                    dtFrom = JALRABEXConvert.ToDateTime(dr["Date"]);
                else
                    dtFrom = JALRABEXConvert.ToDateTime(dr["DueDate"]);
                string sCat = "";
                
                if (sAgeType == "Day")
                {
                    // 45 days past the date with iAgeRange 30 gives (45-1)/30+1 = 2, labelled 0231 -
                    // 60 Days. Not yet due gives 00Current. Values above iAgeRecur go into the
                    // last bucket.
                    int iDays = JALRABEXDate.DateDiff("D", dtFrom, dtTo);
                    // Dates on or after dtTo give iCat 0; the integer division maps day counts 1
                    // to iAgeRange to bucket 1, iAgeRange+1 to 2*iAgeRange to bucket 2, and so on,
                    // matching the SQL columns.
                    if (iDays <= 0)
                        iCat = 0;
                    else
                        iCat = ((iDays - 1) / iAgeRange) + 1;
                    // The cap sends every older date into the last bucket, whose label is '> '
                    // followed by its lower limit.
                    if (iCat > iAgeRecur)
                        iCat = iAgeRecur;

                    if (iCat <= 0)
                        sCat = iCat.ToString("00") + "Current";
                    else if (iCat == iAgeRecur)
                        sCat = iCat.ToString("00") + "> " + (iAgeRange * (iCat - 1)).ToString() + " Days";
                    else
                        sCat = iCat.ToString("00") + (iAgeRange * (iCat - 1) + 1).ToString() + " - " + (iAgeRange * iCat).ToString() + " Days";
                }
                else if (sAgeType == "Month")
                {
                    // The month difference from the bucket date to dtTo is clamped to
                    // 0..iAgeRecur, so a future date counts as current and a very old one as the
                    // last bucket.
                    iCat = JALRABEXDate.DateDiff("M", dtFrom, dtTo);
                    if (iCat > iAgeRecur)
                        iCat = iAgeRecur;
                    else if (iCat < 0)
                        iCat = 0;

                    if (iCat == 0)
                        sCat = iCat.ToString("00") + "Current";
                    else if (iCat == iAgeRecur)
                        sCat = iCat.ToString("00") + "> " + iCat.ToString() + " Month";
                    else
                        sCat = iCat.ToString("00") + iCat.ToString() + " Month";
                }
                else if (sAgeType == "Year")
                {
                    // Year labels use the month text from sColFormat, so sColFormat is part of the
                    // grouping key and has to match the one given to updateDatasetValue.
                    DateTime dtCalendarYearStart = JALRABEXUtility.getCompanyStartAccPeriod(dtTo);
                    if (dtFrom < dtCalendarYearStart)
                        sCat = "00" + dtCalendarYearStart.ToString(sColFormat);
                    else
                    {
                        iCat = JALRABEXDate.DateDiff("M", dtCalendarYearStart, dtFrom);
                        if (iCat > 11)
                        {
                            iCat = 11;
                            sCat = iCat.ToString("00") + dtCalendarYearStart.AddMonths(11).ToString(sColFormat);
                        }
                        else
                            sCat = iCat.ToString("00") + dtFrom.ToString(sColFormat);
                    }
                }
                // Category is written for every row; an sAgeType other than Day, Month or Year
                // leaves it empty.
                dr["Category"] = sCat;

                // Zero bucket amounts become DBNull so the report prints blanks.
                foreach (string sAmt in lstAmountFields)
                {
                    decimal nAmt = JALRABEXConvert.ToDecimal(dr[sAmt]);
                    if (nAmt == 0)
                        dr[sAmt] = DBNull.Value;
                }
            }

            #endregion update the values

            return dsRpt;
        } //eof getAgeingAnalysisNew

        /// <summary>
        /// Based on the supplied dataset from base ageing query, create the table based the various types, ie. Day, Month or Year
        /// </summary>
        /// <param name="aReportCode">Report Code</param>
        /// <param name="dsRpt">Dataset returned from the base query</param>
        /// <param name="iSort">0 for BP Code, 1 for BP Name</param>
        /// <param name="IsEmployeeCheck">Include Employee code when displaying the currency field</param>
        /// <param name="sAgeType">Day, Month, Year</param>
        /// <param name="iAgeRecur">Number of columns as supplied by user</param>
        /// <param name="iAgeRange">Determine the n following days between the next column. Only for Day type.</param>
        /// <param name="dtTo">As At Date</param>
        /// <param name="sColFormat">To indicate the column formatting especially date</param>
        /// <returns>Dataset</returns>
        public static DataSet updateDatasetValue(string aReportCode, DataSet dsRpt, int iSort, bool IsEmployeeCheck, string sAgeType, int iAgeRecur, int iAgeRange, DateTime dtTo, string sColFormat)
        {
            // Works on a copy, so the caller's DataSet keeps its original values and gets no dummy
            // rows.
            DataSet dsResult = dsRpt.Copy();

            // Company currency format, used by the home-currency reports.
            string sFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);
            foreach (DataRow dr in dsResult.Tables[0].Rows)
            {
                // Report codes pick the amount: AA_S0001, AA_S0003 and AA_S0101 show TAmount in
                // the row's own currency format, AA_S0002, AA_S0004 and AA_S0102 show AAmount in
                // the company format. Any other code leaves Amount at the query's 0.00.
                if (aReportCode == "AA_S0001" || aReportCode == "AA_S0003" || aReportCode == "AA_S0101")
                    dr["Amount"] = dr["TAmount"];
                else if (aReportCode == "AA_S0004" || aReportCode == "AA_S0002" || aReportCode == "AA_S0102")
                {
                    dr["Format"] = sFormat; //"Home currency will be in Company's currency format
                    dr["Amount"] = dr["AAmount"];
                }

                // iSort 0 groups and labels by BP code first, any other value by BP name first;
                // code C01 with name X gives BPName 'C01 - X' or 'X - C01'.
                if (iSort == 0)
                {
                    dr["BPGroup"] = dr["BPCode"];
                    dr["BPName"] = dr["BPCode"] + " - " + dr["BP"];
                }
                else
                {
                    dr["BPGroup"] = dr["BP"];
                    dr["BPName"] = dr["BP"] + " - " + dr["BPCode"];
                }

                // Currency also serves as a grouping label: in own-currency reports the employee
                // can be put in front, e.g. 'E1 - USD '; in home-currency reports the currency is
                // dropped, leaving the employee or a single space.
                if (aReportCode == "AA_S0001" || aReportCode == "AA_S0003" || aReportCode == "AA_S0101")
                {
                    if (IsEmployeeCheck)
                        dr["Currency"] = (dr["Employee"] + " - " + dr["Currency"]).Trim() + " ";
                }
                else if (aReportCode == "AA_S0002" || aReportCode == "AA_S0004" || aReportCode == "AA_S0102")
                {
                    if (IsEmployeeCheck)
                        dr["Currency"] = dr["Employee"] + " ";
                    else
                        dr["Currency"] = " ";
                }
            }

            #region insert dummy

            // Dummy rows, one per bucket with Amount 0 and an empty Currency, make every category
            // show up in the report even when no document falls into it; they carry no BP or
            // document values.
            if (sAgeType == "Day")
            {
                // These labels have to match the ones the query methods produce; iAgeRecur 5 with
                // iAgeRange 30 gives 00Current, 011 - 30 Days, 0231 - 60 Days, 0361 - 90 Days,
                // 0491 - 120 Days and 05> 120 Days.
                for (int iLoop = 0; iLoop <= iAgeRecur; iLoop++)
                {
                    DataRow drNew = dsResult.Tables[0].Rows.Add();
                    if (iLoop == 0)
                        drNew["Category"] = iLoop.ToString("00") + "Current";
                    else if (iLoop == iAgeRecur)
                        drNew["Category"] = iLoop.ToString("00") + "> " + (iAgeRange * (iLoop - 1)).ToString() + " Days";
                    else
                        drNew["Category"] = iLoop.ToString("00") + (iAgeRange * (iLoop - 1) + 1).ToString() + " - " + (iAgeRange * iLoop).ToString() + " Days";

                    drNew["Amount"] = 0;
                    drNew["Currency"] = "";
                }
            }
            else if (sAgeType == "Month")
            {
                // dtStartDate moves back a month per pass but is not used in the labels, which
                // depend only on iLoop.
                DateTime dtStartDate = JALRABEXDate.MonthStart(dtTo);
                int iLoop = 0;
                while (iLoop <= iAgeRecur)
                {
                    DataRow drNew = dsResult.Tables[0].Rows.Add();
                    if (iLoop == 0)
                        drNew["Category"] = iLoop.ToString("00") + "Current";
                    else if (iLoop == iAgeRecur)
                        drNew["Category"] = iLoop.ToString("00") + "> " + iLoop.ToString() + " Month";
                    else
                        drNew["Category"] = iLoop.ToString("00") + iLoop.ToString() + " Month";

                    drNew["Amount"] = 0;
                    drNew["Currency"] = "";
                    iLoop++;
                    dtStartDate = dtStartDate.AddMonths(-1);
                }
            }
            else if (sAgeType == "Year")
            {
                DateTime dtStartDate = JALRABEXUtility.getCompanyStartAccPeriod(dtTo);

                // Year adds 12 rows, one per month from the period start, each labelled with its
                // index and the sColFormat text of that month.
                for (int iLoop = 0; iLoop < 12; iLoop++)
                {
                    DateTime dtInnerDate = dtStartDate.AddMonths(iLoop);
                    DataRow drNew = dsResult.Tables[0].Rows.Add();

                    drNew["Category"] = iLoop.ToString("00") + dtInnerDate.ToString(sColFormat);
                    drNew["Amount"] = 0;
                    drNew["Currency"] = "";
                }
            }

            #endregion insert dummy

            return dsResult;
        } //eof updateDatasetValue

        #region For JOB

        public static DataSet updateDatasetValueJob(string aReportCode, DataSet dsRpt, int iSort, bool IsEmployeeCheck, string sAgeType, int iAgeRecur, int iAgeRange, DateTime dtTo, string sColFormat)
        {
            // Job variant: it always uses TAmount and computes Overdue, and leaves Format, BP
            // grouping and Currency as the query returned them.
            DataSet dsResult = dsRpt.Copy();

            string sFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);
            foreach (DataRow dr in dsResult.Tables[0].Rows)
            {
                dr["Amount"] = dr["TAmount"];
                // Overdue is everything outside the current bucket; Amount 1000 with Age0 400
                // gives 600.
                dr["Overdue"] = JALRABEXConvert.ToDecimal(dr["Amount"]) - JALRABEXConvert.ToDecimal(dr["Age0"]);
            }

            #region insert dummy

            // Dummy rows are added after the Overdue loop, so Overdue is never computed for them.
            if (sAgeType == "Day")
            {
                for (int iLoop = 0; iLoop <= iAgeRecur; iLoop++)
                {
                    DataRow drNew = dsResult.Tables[0].Rows.Add();
                    if (iLoop == 0)
                        drNew["Category"] = iLoop.ToString("00") + "Current";
                    else if (iLoop == iAgeRecur)
                        drNew["Category"] = iLoop.ToString("00") + "> " + (iAgeRange * (iLoop - 1)).ToString() + " Days";
                    else
                        drNew["Category"] = iLoop.ToString("00") + (iAgeRange * (iLoop - 1) + 1).ToString() + " - " + (iAgeRange * iLoop).ToString() + " Days";

                    drNew["Amount"] = 0;
                    drNew["Currency"] = "";
                }
            }
            else if (sAgeType == "Month")
            {
                DateTime dtStartDate = JALRABEXDate.MonthStart(dtTo);
                int iLoop = 0;
                while (iLoop <= iAgeRecur)
                {
                    DataRow drNew = dsResult.Tables[0].Rows.Add();
                    if (iLoop == 0)
                        drNew["Category"] = iLoop.ToString("00") + "Current";
                    else if (iLoop == iAgeRecur)
                        drNew["Category"] = iLoop.ToString("00") + "> " + iLoop.ToString() + " Month";
                    else
                        drNew["Category"] = iLoop.ToString("00") + iLoop.ToString() + " Month";

                    drNew["Amount"] = 0;
                    drNew["Currency"] = "";
                    iLoop++;
                    dtStartDate = dtStartDate.AddMonths(-1);
                }
            }
            else if (sAgeType == "Year")
            {
                DateTime dtStartDate = JALRABEXUtility.getCompanyStartAccPeriod(dtTo);

                for (int iLoop = 0; iLoop < 12; iLoop++)
                {
                    DateTime dtInnerDate = dtStartDate.AddMonths(iLoop);
                    DataRow drNew = dsResult.Tables[0].Rows.Add();

                    drNew["Category"] = iLoop.ToString("00") + dtInnerDate.ToString(sColFormat);
                    drNew["Amount"] = 0;
                    drNew["Currency"] = "";
                }
            }

            #endregion insert dummy
            return dsResult;
        } //eof updateDatasetValueJob

        #endregion For JOB

        /// <summary>
        /// Print the Ageing Report
        /// </summary>
        /// <param name="iType">Chart Code type, AR (1), AP (2), both (0)</param>
        /// <param name="l_ReportTitle">Report Title</param>
        /// <param name="l_TypeTitle">Title for the AR/AP/Both Chart Code</param>
        /// <param name="dtTo">To indicate the date displayed for the report</param>
        /// <param name="l_ReportOptionParameter">Parameters for header</param>
        /// <param name="sRpt">Report File</param>
        /// <param name="ds">Dataset</param>
        /// <param name="l_FormTitle">Form Title</param>
        /// <param name="l_ReportName">Report Name</param>
        /// <param name="sBP">Trigger to show filter</param>
        public static void ReportPrint(int iType, string l_ReportTitle, string l_TypeTitle, DateTime dtTo, string l_ReportOptionParameter, string sRpt, DataSet ds, string l_FormTitle, string l_ReportName, string sBP, string sEmp)
        {
            // Title prefix: 'AR ', 'AP ', or nothing for any other iType.
            string sType = "";
            if (iType == 1)
                sType = "AR ";
            else if (iType == 2)
                sType = "AP ";

            string sFilterBP = string.Empty;
            // Filter descriptions drop the quotes of the filter list, so "'B1', 'B2'" is shown as
            // "B1, B2".
            if (!string.IsNullOrEmpty(sBP) && sBP != "'All'")
            {
                sFilterBP = "<b>BP Code : </b>" + sBP.Replace("'", "");
            }

            string sFilterEmp = string.Empty;
            if (!string.IsNullOrEmpty(sEmp) && sEmp != "'All'")
            {
                sFilterEmp = "<b>Emp Code : </b>" + sEmp.Replace("'", "");
            }

            string sFilterMsg = string.Empty;
            // By default the subtitle carries the '( Filtered )' marker whenever a BP or employee
            // filter is set; with both empty it is cleared.
            string sFilterString = "( Filtered )";

            if (string.IsNullOrEmpty(sFilterBP) && string.IsNullOrEmpty(sFilterEmp))
            {
                sFilterString = string.Empty;
                sFilterMsg = string.Empty;
            }

            List<ReportParameter> reportParm = new List<ReportParameter>();
            // Company is always the first report parameter.
            reportParm.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));

            if (l_ReportOptionParameter != string.Empty) //option to add in real parameter own's
            {
                // The option text is read as name|value pairs, for example
                // "IsShowFilter|TRUE|Name|Value"; the extra i++ skips each value. It needs an even
                // number of items, because each value is read at i + 1.
                string[] sOptionParameter = l_ReportOptionParameter.Split('|');
                for (int i = 0; i < sOptionParameter.Length; i++)
                {
                    // IsShowFilter becomes the FilterString parameter: TRUE moves the filter
                    // details into it (BP line, a break, then the employee line) and clears the
                    // subtitle marker; any other value sends an empty message. Without
                    // IsShowFilter no FilterString parameter is added.
                    if (sOptionParameter[i] == "IsShowFilter")
                    {
                        // ToUpper makes the TRUE test case-insensitive.
                        if (sOptionParameter[i + 1].ToUpper() == "TRUE")
                        {
                            sFilterString = string.Empty;
                            sFilterMsg = string.IsNullOrEmpty(sFilterBP) ? "" : sFilterBP + "<br>";
                            sFilterMsg += sFilterEmp;
                        }
                        reportParm.Add(new ReportParameter("FilterString", sFilterMsg, false));

                    }
                    else
                        reportParm.Add(new ReportParameter(sOptionParameter[i], sOptionParameter[i + 1], false));

                    i++; //just to increment 1 more
                }
            }

            // The job report gets a date-only subtitle; every other title shows the type, the
            // as-at date twice and the filter marker.
            reportParm.Add(new ReportParameter("Title", sType + l_ReportTitle));
            if (l_ReportTitle == "AGEING ANALYSIS REPORT BY JOB")
                reportParm.Add(new ReportParameter("SubTitle", string.Format("Date: As At {0}", dtTo.ToString(CurrentAccess.sDateFormat))));
            else
                reportParm.Add(new ReportParameter("SubTitle", string.Format("Type: {0}      Date: As At {1} Due On {2} {3}", l_TypeTitle, dtTo.ToString(CurrentAccess.sDateFormat), dtTo.ToString(CurrentAccess.sDateFormat), sFilterString)));
            // The data is bound to the report under the data source name dtAge, and the print form
            // is shown modally.
            JALRABEXPrint FormPrint = new JALRABEXPrint(sRpt, "dtAge", ds, reportParm.ToArray());
            FormPrint.Text = "NorsaVexPrint - " + l_FormTitle + " [" + l_ReportName + "]";
            FormPrint.StartPosition = FormStartPosition.CenterScreen;
            FormPrint.ShowDialog();
        } //eof ReportPrint

        /// <summary>
        /// To get the ageing type information like Day, Month or Year
        /// </summary>
        /// <param name="cboAgeType">Day, Month or Year</param>
        /// <param name="cboAgeRecur">Number of columns</param>
        /// <param name="txtAgeRange">Day's separation for which the column encompasses.</param>
        public static void getAgeingType(ComboBox cboAgeType, ComboBox cboAgeRecur, TextBox txtAgeRange)
        {
            // Settings come from the SOA document layout named in the system default XML; any step
            // that fails falls through to Day, 5 columns and 30 days.
            string sLayoutCode = "";
            try
            {
                // The bare catch makes a missing or malformed XML, or a missing Layout element,
                // leave sLayoutCode empty.
                XmlDocument doc = new XmlDocument();
                // Concatenating with "" turns a null or DBNull value into an empty string, which
                // LoadXml rejects, so the catch takes over.
                doc.LoadXml(CurrentAccess.drSystemDefault["sSOADocuProperties"] + "");
                XmlNode result = doc.GetElementsByTagName("Layout")[0];
                sLayoutCode = result.InnerText;
            }
            catch
            {
            }
            if (sLayoutCode != "")
            {
                ////Let's get the docu preferences

                DocuLayout clsDocuLayout = new DocuLayout(CurrentAccess.cnPublic);
                // The layout record is looked up by layout code, document type SOA and the current
                // company through the IX_DocuLayout filter.
                clsDocuLayout.sLayoutCode = sLayoutCode;
                clsDocuLayout.sDocuType = "SOA"; // Document Type
                clsDocuLayout.sCompanyCode = CurrentAccess.sCompanyCode;
                clsDocuLayout.WhereFilter = DocuLayoutDC.WhereFilters.IX_DocuLayout;
                clsDocuLayout.Open(false);
                // When no layout record is read, the defaults below apply.
                if (clsDocuLayout.Read())
                {
                    #region Body
                    // An empty body skips parsing and also leads to the defaults.
                    if (clsDocuLayout.sLayoutMetaBody != "")
                    {
                        try
                        {
                            XmlDocument xmldoc = new XmlDocument();
                            xmldoc.LoadXml(clsDocuLayout.sLayoutMetaBody);
                            // The Ageing element must carry AgeingFormat, TotalRangeIn and
                            // SeparateDayBy; a missing element or attribute throws and is
                            // swallowed.
                            XmlNode result = xmldoc.GetElementsByTagName("Ageing")[0];
                            JALRABEXCombobox.SetSelectedValue(cboAgeType, result.Attributes["AgeingFormat"].Value);
                            int iNum = JALRABEXConvert.ToInt32(result.Attributes["TotalRangeIn"].Value);
                            // TotalRangeIn is clamped to 1..11, so 0 becomes 1 and 15 becomes 11.
                            if (iNum < 1)
                                iNum = 1;
                            else if (iNum > 11)
                                iNum = 11;
                            JALRABEXCombobox.SetSelectedValue(cboAgeRecur, iNum);
                            txtAgeRange.Text = result.Attributes["SeparateDayBy"].Value;
                            // Returning here skips the defaults; only a layout read to the end
                            // avoids them.
                            return;
                        }
                        catch
                        {
                        }
                    }
                    #endregion Body
                }
            }
            // The defaults also run after a partly applied layout, overwriting any control set
            // before the exception.
            JALRABEXCombobox.SetSelectedValue(cboAgeType, "Day");
            JALRABEXCombobox.SetSelectedValue(cboAgeRecur, 5);
            txtAgeRange.Text = "30";
        } //eof getAgeingType
    } //eof class
    #endregion Model
}
