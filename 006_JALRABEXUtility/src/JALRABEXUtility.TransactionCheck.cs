/*
 * Static helpers that escape text for SQL literals, LIKE patterns and XML, build chart and
 * record-limit query fragments, map posting-type keys to short reference codes, and run
 * server-side SQL Server tasks such as drive probing, database backup and import-table setup. Most
 * of them read the static CurrentAccess state for the company code, system default settings and
 * GST registration. validateTransaction runs checkExchangeRate, checkItemAmountDifference and
 * checkGstDifference in that order and stops at the first false. The exchange-rate overloads block
 * a save when a rate is missing, and they also rewrite converted amount cells, so they change the
 * grid they check. checkImportTable decides whether createImportTable must rebuild the staging
 * table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Management;
using System.IO;
using System.Net.Mail;
using System.Windows.Forms;
using JALRABEX.Utility.DataGridViewCustomColumn;
using System.Text.RegularExpressions;
using MimeKit;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Gmail.v1;
using Google.Apis.Gmail.v1.Data;
using Google.Apis.Services;
using Google.Apis.Util.Store;
using System.Linq;
using System.Web.Script.Serialization;
using Microsoft.CSharp;
using System.Windows;
using JALRABEX.BusinessLayer;
using SendGrid.Helpers.Mail.Model;
using SendGrid.Helpers.Mail;
using System.CodeDom;
using System.CodeDom.Compiler;

namespace JALRABEX.Utility
{
    public partial class JALRABEXUtility
    {

        /// <summary>
        /// Replace database chart codes with ml chart codes in case is AN-01X format changes is used
        /// <para>dt - list of user GST code</para>
        /// <para>dtML - ml chart code</para>
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="dtML"></param>
        public static void replaceChartWithMLChart3(DataTable dt, DataTable dtML)
        {
            // An empty mapping table means there is nothing to match, so dt is returned unchanged
            // without scanning its rows.
            if (dtML.Rows.Count == 0)
                return;

            // Rows of dt are rewritten in place; the caller's table holds the mapped codes
            // afterwards and nothing new is returned.
            foreach (DataRow dr in dt.Rows)
            {
                // Concatenating with "" turns a DBNull cell into an empty string, so rows with no
                // chart code are skipped instead of throwing.
                string sChart = "" + dr["sChartCode"];
                if (sChart == "")
                    continue;

                // DataTable.Select compares case-insensitively unless CaseSensitive is set, so a
                // match writes back the spelling stored in the mapping table. A code with no row
                // in dtML is left as it is.
                DataRow[] drs = dtML.Select("sChartCode = '" + convertStringtoSQL(sChart) + "'");
                // A chart code absent from the mapping keeps its current value.
                if (drs.Length == 0)
                    continue;
                // If several mapping rows match, only the first one returned by Select is used.
                DataRow dr2 = drs[0];
                dr["sChartCode"] = dr2["sChartCode"];
            }
        }

        /// <summary>
        /// Lists the charts of one category with the company's own description appended. For
        /// example, chart description "Cash" plus company description "Main" gives "Cash Main", and
        /// with no company row RTRIM turns "Cash " into "Cash". Charts that have no row for the
        /// current company stay in the list. Charts whose company row is marked inactive are
        /// dropped.
        /// </summary>
        public static DataTable getActiveChartDataTable(string sCategory)
        {
            String strQuery = "";
            strQuery += "SELECT jalrabexChart.sChartCode, RTRIM(jalrabexChart.sChartDescription + ' ' + ISNULL(a.sDescription, '')) AS sChartDescription ";
            strQuery += "FROM jalrabexChart ";
            strQuery += "LEFT OUTER JOIN ( ";
            // The company filter sits inside the joined subquery rather than the outer WHERE, so
            // the outer join still keeps charts that have no row for this company.
            strQuery += "SELECT sChartCode, sDescription, isInactive FROM jalrabexCheque WHERE sCompanyCode = '" + convertStringtoSQL("" + CurrentAccess.sCompanyCode) + "' ";
            strQuery += ")a ON a.sChartCode = jalrabexChart.sChartCode ";
            // ISNULL treats a missing company row as active, which is what keeps unmatched charts
            // in the result.
            strQuery += "WHERE ISNULL(a.isInactive, 0) = 0 ";
            strQuery += "AND sCategoryCode = '" + convertStringtoSQL("" + sCategory) + "' ";
            // Results come back sorted by chart code, so callers receive a stable order.
            strQuery += "ORDER BY jalrabexChart.sChartCode ";

            return getDataTable(strQuery, false);
        }

        /// <summary>
        /// Escapes the five XML predefined characters so the text can sit inside element content or
        /// a quoted attribute; for example a&lt;b &amp; "c" becomes a&amp;lt;b &amp;amp;
        /// &amp;quot;c&amp;quot;. A null argument throws NullReferenceException.
        /// </summary>
        public static String convertStringtoXML(String sValue)
        {
            String s = sValue;
            // The ampersand must be replaced first. Otherwise the '&' in each entity added below
            // would be escaped again, for example "<" would become "&amp;lt;".
            s = s.Replace("&", "&amp;");
            // Apart from the ampersand, the order of these replacements does not matter, since
            // none of them adds a character that another one replaces.
            s = s.Replace("\"", "&quot;");
            s = s.Replace(">", "&gt;");
            s = s.Replace("<", "&lt;");
            s = s.Replace("'", "&apos;");
            return s;
        }

        /// <summary>
        /// Doubles every single quote so the value can be placed between single quotes in a T-SQL
        /// string literal; for example O'Brien becomes O''Brien. Only quotes are changed, and a
        /// null argument throws NullReferenceException.
        /// </summary>
        public static String convertStringtoSQL(String sValue)
        {
            String s = sValue;
            s = s.Replace("'", "''");
            return s;
        }

        /// <summary>
        /// Builds a LIKE pattern for a single-quoted SQL literal. The text is trimmed, the LIKE
        /// metacharacters [, % and _ are wrapped in brackets so they match literally, and quotes
        /// are doubled, so the result must not be passed through convertStringtoSQL again. Precise
        /// mode turns * into %, so the user places the wildcards; otherwise the pattern is wrapped
        /// in % for a contains match.
        /// </summary>
        public static String getSQLLikeString(String sSearchText)
        {
            String sLike = sSearchText.Trim();
            if (CurrentAccess.bPreciseSearch) //keyword * = %, root without %
            {
                // "[" must be escaped first: doing it after "%" would turn the "[%]" just produced
                // into "[[]%]" and break the pattern.
                sLike = sLike.Replace("[", "[[]");
                sLike = sLike.Replace("%", "[%]");
                sLike = sLike.Replace("_", "[_]");
                sLike = sLike.Replace("'", "''");

                // The star is replaced after the escaping so the % it becomes stays a real
                // wildcard. Example: "50%_a*" becomes "50[%][_]a%".
                sLike = sLike.Replace("*", "%");
            }
            else // wild card
            {
                sLike = sLike.Replace("[", "[[]");
                sLike = sLike.Replace("%", "[%]");
                sLike = sLike.Replace("_", "[_]");
                sLike = sLike.Replace("'", "''");
                // Non-precise example: "50%_a*" becomes "%50[%][_]a*%", where the star is kept as
                // a literal character.
                sLike = "%" + sLike + "%";
            }
            return sLike;
        }


        /// <summary>
        /// Swaps only the Value of each cell, looked up by column name. Both rows must have a cell
        /// for every column in cols, so they normally belong to the same grid. Cell styles, tags
        /// and the rows' positions are left as they are.
        /// </summary>
        public static void SwapGridRow(DataGridViewRow Row1, DataGridViewRow Row2, DataGridViewColumnCollection cols)
        {
            foreach (DataGridViewColumn c in cols)
            {
                // The temporary holds Row1's value because Row1's cell is overwritten on the next
                // line.
                object stemp = Row1.Cells[c.Name].Value;
                Row1.Cells[c.Name].Value = Row2.Cells[c.Name].Value;
                Row2.Cells[c.Name].Value = stemp;
            }
        }


        /// <summary>
        /// Maps a document prefix joined to a posting-line role, such as "IVGst" or "SCDebit", to
        /// the short reference code used for that line; those two give "GST" and "AP". Several keys
        /// share one code, for example every "...Gst" role gives "GST". The match is exact and
        /// case-sensitive.
        /// </summary>
        public static String getRef10(String sType)
        {
            switch (sType)
            {
                // Invoice
                case "IVCash":
                    return "CASH";                    
                case "IVDebit":
                    return "AR";
                case "IVCredit":
                    return "SALE";
                case "IVGst":
                    return "GST";
                case "IVInventory":
                    return "IVY";
                case "IVCost":
                    return "COST";
                // Opening
                case "OIDebit":
                    return "AR";
                case "OICredit":
                    return "OPEN";
                // PRO23 Return Order
                case "RODebit":
                    return "IVY";
                case "ROCredit":
                    return "UB";
                // Supplier Invoice
                case "SIDebit":
                    return "PURC";
                case "SICredit":
                    return "AP";
                case "SIGst":
                    return "GST";
                // Supplier Opening
                case "OSDebit":
                    return "OPEN";
                case "OSCredit":
                    return "AP";
                // Debit Note
                case "DNDebit":
                    return "AR";
                case "DNCredit":
                    return "SALE";
                case "DNGst":
                    return "GST";
                case "DNInventory":
                    return "IVY";
                case "DNCost":
                    return "COST";
                // Credit Note
                case "CNDebit":
                    return "SALE";
                case "CNCredit":
                    return "AR";
                case "CNGst":
                    return "GST";
                case "CNInventory":
                    return "IVY";
                case "CNCost":
                    return "COST";
                // Supplier Debit Note
                case "SDDebit":
                    return "PURC";
                case "SDCredit":
                    return "AP";
                case "SDGst":
                    return "GST";
                // Supplier Credit Note
                case "SCDebit":
                    return "AP";
                case "SCCredit":
                    return "PURC";
                case "SCGst":
                    return "GST";
                // Receipt
                case "RVBank":
                    return "BANK";
                case "RVDocu":
                    return "AR";
                case "RVExchange":
                    return "EXCH";
                case "RVMisc":
                    return "MISC";
                case "RVGst":
                    return "GST";
                case "RVCharges":
                    return "BNKC";
                // Payment Makan Note
                case "PVBank":
                    return "BANK";
                case "PVDocu":
                    return "AP";
                case "PVExchange":
                    return "EXCH";
                case "PVMisc":
                    return "MISC";
                case "PVGst":
                    return "GST";
                case "PVCharges":
                    return "BNKC";
                // Petty Cash - Claim
                case "PCBank":
                    return "BANK";
                case "PCMisc":
                    return "MISC";
                case "PCGst":
                    return "GST";
                // JOURNAL ENTRIES
                case "JE":
                    return "JE";
                case "JEDocu":
                    return "DOCU";
                case "JEGst":
                    return "GST";
                // OTHER GENERAL DEBIT ENTRIES (OGL)
                case "OJ":
                    return "OGL";

                case "OJOpen":
                    return "OPEN";
                // OTHER STOCK ADJUSTMENT (Account) (OA)
                case "SAInventory":
                    return "IVY";
                case "SAExp":
                    return "IEXP";

                case "OAInventory":
                    return "IVY";
                case "OAOpen":
                    return "OPEN";
                //YEAR END
                case "YE":
                    return "YE";
                case "UB":
                    return "UB";
                // Any unlisted key, including a different capitalisation such as "ivgst", yields
                // an empty string rather than an exception.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Probes drive letters A to Z on the SQL Server host by running xp_subdirs against each
        /// root. A letter is added to the result only when the command completes without an
        /// exception. The drives are those seen by the server, not the client machine.
        /// </summary>
        public static DataSet getSQLDrives()
        {
            SqlCommand sqlCmd = new SqlCommand();
            SqlDataAdapter sqlData = new SqlDataAdapter();
            DataSet dsDrive = new DataSet();
            // The result set's first table receives one value per row, the drive letter, at the
            // add below.
            DataSet dsResult = createDataSet(new String[] { "drive" });

            int i = 0;
            // Runs 26 times: i is 0 for A through 25 for Z.
            while (i < 26)
            {
                try
                {
                    // Code point 65 is 'A', so i + 65 yields the letters in order; for example i =
                    // 2 builds "EXECUTE xp_subdirs 'C:'". SqlDataAdapter.Fill opens cnPublic if it
                    // is closed and restores its state afterwards.
                    sqlCmd = new SqlCommand("EXECUTE xp_subdirs '" + char.ConvertFromUtf32(i + 65) + ":'", CurrentAccess.cnPublic);
                    sqlData = new SqlDataAdapter(sqlCmd);
                    sqlData.Fill(dsDrive);
                }
                catch
                {
                    // The increment has to happen here because continue skips the i++ at the end
                    // of the loop; without it a failing letter would be retried forever.
                    i++;
                    continue;
                }
                // Reached only when Fill succeeded, so each listed letter answered the probe.
                dsResult.Tables[0].Rows.Add(new Object[] { char.ConvertFromUtf32(i + 65) });
                i++;
            }
            sqlData.Dispose();
            return dsResult;
        }

        /// <summary>
        /// Creates the target folder on the server with xp_create_subdir, then runs BACKUP DATABASE
        /// to sLocation WITH FORMAT, which starts a new media set in that file. It then writes an
        /// audit entry. It returns true on success, or shows the error and returns false. The wait
        /// cursor is reset on both paths. sLocation is a path on the SQL Server machine, because
        /// the server writes the file.
        /// </summary>
        public static bool DataBackup(Form frm, String sLocation, bool isAuto)
        {
            frm.Cursor = Cursors.WaitCursor;
            try
            {
                // Any exception from the path parsing, the folder creation, the backup or the
                // audit steps is caught below and reported as a backup error.
                String sDirectoryName = Path.GetDirectoryName(sLocation);
                executeSqlQuery("EXECUTE xp_create_subdir '" + convertStringtoSQL("" + sDirectoryName) + "'");

                String sQuery = "BACKUP DATABASE " + JALRABEXDataBaseConnection.getDataBaseName() + " TO DISK='" + convertStringtoSQL(sLocation) + "' WITH FORMAT";
                executeSqlQuery(sQuery);

                String sDesc = "Data Backup - " + sLocation + " (" + JALRABEXLicenseClient.PCInfo.ComputerID() + ") " + JALRABEXVersion.getDataBaseVersion() + " " + JALRABEXVersion.getProductVersion();
                // Only automatic runs update the last-backup date and get the "Auto" prefix in the
                // audit text.
                if (isAuto)
                {
                    JALRABEXAudit.setLastBackupDate();
                    sDesc = "Auto " + sDesc;
                }
                // The audit insert runs after the backup. If it throws, the method reports an
                // error and returns false even though the backup file was already written.
                JALRABEXAudit.InsertAuditInfo(CurrentAccess.sUserId, JALRABEXDate.NowFormatted(), sDesc);

            }
            catch (Exception ex)
            {
                frm.Cursor = Cursors.Default;
                JALRABEXMessageBox.Show("Backup Error! " + ex.Message);
                return false;
            }
            frm.Cursor = Cursors.Default;
            JALRABEXMessageBox.Show("Backup Finish!\n\nBackup File " + sLocation + " was created.");
            return true;
        }

        /// <summary>
        /// Joins the full text of the exception and of each nested InnerException, separated by
        /// blank lines, following the chain until it reaches null.
        /// </summary>
        public static String getExceptionMessage(Exception exp)
        {
            String exceptionMessage;
            exceptionMessage = exp.ToString();
            Exception innerException = exp.InnerException;
            while (innerException != null)
            {
                exceptionMessage += "\n\n" + innerException.ToString();
                innerException = innerException.InnerException;
            }
            return exceptionMessage;
        }

        /// <summary>
        /// Returns a select-list prefix that caps row counts from the iRecordCount system default.
        /// For example, 500 gives "TOP(500) ", with a trailing space so it can be followed directly
        /// by the column list. Zero, a negative value or an unconvertible value returns "", meaning
        /// no limit.
        /// </summary>
        public static String getFormbaseGrdListRecordCount()
        {
            int i = JALRABEXConvert.ToInt32(CurrentAccess.drSystemDefault["iRecordCount"]);

            if (i > 0)
                return "TOP(" + i.ToString() + ") ";
            else
                return "";
        }

        /// <summary>
        /// Makes sure a staging table named sTable + "_Import" matches the column shape of sTable.
        /// It builds the table when it is missing, and asks before dropping and rebuilding one that
        /// is out of date. It returns false if the user declines, creation fails or any query
        /// throws. It returns true when the table was already current or was rebuilt.
        /// </summary>
        public static Boolean checkImportTable(String sTable, String sPK, String sAddCols)
        {
            Boolean b = false;
            String sTable2 = sTable + "_Import";
            String sSql = "SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = '" + convertStringtoSQL(sTable2) + "'";
            try
            {
                DataTable dt1 = getDataTable(sSql, false);
                // A row in INFORMATION_SCHEMA.TABLES means the staging table already exists and
                // must be compared; otherwise b is set so it gets created.
                if (dt1.Rows.Count != 0)
                {
                    sSql = "SELECT * FROM (";
                    sSql += Environment.NewLine + "SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = '" + convertStringtoSQL(sTable) + "'";
                    sSql += Environment.NewLine + ") a";
                    sSql += Environment.NewLine + "LEFT OUTER JOIN (";
                    sSql += Environment.NewLine + "SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = '" + convertStringtoSQL(sTable2) + "'";
                    sSql += Environment.NewLine + ") b";
                    // Columns are matched by name, data type, character length, numeric precision
                    // and datetime precision; ISNULL lets the NULLs of types without those
                    // attributes compare equal.
                    sSql += Environment.NewLine + "ON a.COLUMN_NAME = b.COLUMN_NAME";
                    sSql += Environment.NewLine + "AND a.DATA_TYPE = b.DATA_TYPE";
                    sSql += Environment.NewLine + "AND ISNULL(a.CHARACTER_MAXIMUM_LENGTH, 0) = ISNULL(b.CHARACTER_MAXIMUM_LENGTH, 0)";
                    sSql += Environment.NewLine + "AND ISNULL(a.NUMERIC_PRECISION, 0) = ISNULL(b.NUMERIC_PRECISION, 0)";
                    sSql += Environment.NewLine + "AND ISNULL(a.DATETIME_PRECISION, 0) = ISNULL(b.DATETIME_PRECISION, 0)";
                    // The result holds the source columns with no identical counterpart in the
                    // staging table. For example, sName being nvarchar(50) in the source and
                    // nvarchar(100) in the staging table returns a row. Extra staging columns,
                    // such as the ones createImportTable adds, never appear because the join
                    // starts from the source.
                    sSql += Environment.NewLine + "WHERE b.COLUMN_NAME IS NULL";

                    DataTable dt2 = getDataTable(sSql, false);
                    if (dt2.Rows.Count != 0)
                    {
                        // Declining returns false and leaves the existing staging table and its
                        // data untouched.
                        if (JALRABEXMessageBox.MsgboxYesNo("Import Table is Out of Date. System will recreate table. Data in the current table will be deleted. Continue?", "Import"))
                        {
                            b = true;
                            sSql = "DROP TABLE " + sTable2;
                            executeSqlQuery(sSql);
                        }
                        else
                            return false;
                    }
                }
                else
                    b = true;

                // Reached with b set either for a missing table or after the drop, so creation
                // runs only when no staging table exists.
                if (b)
                    if (!createImportTable(sTable, sPK, sAddCols))
                        return false;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds sTable + "_Import" from sTable's columns in three steps. SELECT INTO with WHERE 0
        /// = 1 copies the column definitions but no rows. Each NOT NULL column except the first by
        /// ordinal position is made nullable. Then sAddCols and a primary key on sPK are added. Any
        /// failure returns false, and steps that already ran are not undone.
        /// </summary>
        public static Boolean createImportTable(String sTable, String sPK, String sAddCols)
        {
            try
            {
                String sTable2 = sTable + "_Import";
                String sSql = "SELECT * INTO " + sTable2 + " FROM " + sTable + " WHERE 0 = 1";
                executeSqlQuery(sSql);

                // Only NOT NULL columns after the first ordinal position are changed, so the first
                // column keeps its NOT NULL setting.
                sSql = "SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = '" + convertStringtoSQL(sTable2) + "' AND IS_NULLABLE = 'NO' AND ORDINAL_POSITION <> 1";
                DataTable dt2 = getDataTable(sSql, false);
                foreach (DataRow row2 in dt2.Rows)
                {
                    sSql = "AlTER TABLE " + sTable2;
                    sSql += Environment.NewLine + "ALTER COLUMN " + row2["COLUMN_NAME"] + " ";

                    String sType = "" + row2["DATA_TYPE"];
                    // ALTER COLUMN needs the full type, so the length or precision and scale are
                    // restated; for example numeric with precision 18 and scale 2 becomes
                    // "numeric(18, 2) NULL". Other types are written by name alone.
                    if (sType == "nvarchar")
                        sSql += "nvarchar(" + row2["CHARACTER_MAXIMUM_LENGTH"] + ") ";
                    else if (sType == "numeric")
                        sSql += "numeric(" + row2["NUMERIC_PRECISION"] + ", " + row2["NUMERIC_SCALE"] + ") ";
                    else
                        sSql += sType + " ";
                    sSql += "NULL";
                    executeSqlQuery(sSql);
                }

                // sAddCols is placed verbatim right before the constraint clause, so the caller
                // supplies text that forms valid T-SQL together with it. The constraint is named
                // PK_ plus the staging table name.
                sSql = "AlTER TABLE " + sTable2;
                sSql += Environment.NewLine + "ADD " + sAddCols;
                sSql += Environment.NewLine + "CONSTRAINT PK_" + sTable2 + " PRIMARY KEY (" + sPK + ")";
                executeSqlQuery(sSql);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the text after the first occurrence of start, up to the next "|" or to the end
        /// of the string. Example: value "|IV=Yes|DO=No|" with start "|IV=" gives istart 0 + 4 = 4,
        /// finds "|" at 7, and returns "Yes". Any exception, such as a null value, yields "".
        /// </summary>
        public static String getSubstring(String value, String start, String end)
        {
            try
            {
                String svalue1 = value;
                int istart = svalue1.IndexOf(start) + start.Length;
                int iend = svalue1.IndexOf("|", istart);
                if (iend == -1)
                    return svalue1.Substring(istart);
                return svalue1.Substring(istart, iend - istart);
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// Percent-encodes the text instead of deleting characters. For example "a b/c" becomes
        /// "a%20b%2Fc", which Uri.UnescapeDataString reverses. A null argument throws, and the
        /// exception is not caught here.
        /// </summary>
        public static String RemoveUnwantedChar(String sInput)
        {
            return Uri.EscapeDataString(sInput);
        }

        /// <summary>
        /// Runs the save checks for each document type in a fixed order and returns false at the
        /// first failing one. Types not listed return true without any check.
        /// </summary>
        public static bool validateTransaction(String sType, DataGridView dgv, DateTime dtDate, String sCurrency, ccTextBox txtExch, bool bInclusive)
        {
            // The rate is read once, before checkExchangeRate; that overload does not write
            // txtExch, so the value stays current.
            decimal nExchange = JALRABEXConvert.ToDecimal(txtExch.Text);
            switch (sType)
            {
                // Quotations skip the exchange-rate check and run only the item difference and GST
                // checks.
                case "QO":
                    if (!checkItemAmountDifference("QO", dgv, dtDate, sCurrency, nExchange, bInclusive))
                        return false;
                    if (!checkGstDifference("QO", dgv, dtDate, sCurrency, nExchange, bInclusive))
                        return false;
                    break;
                case "DO":
                    if (!checkExchangeRate("DO", dgv, txtExch, dtDate, sCurrency))
                        return false;
                    if (!checkItemAmountDifference("DO", dgv, dtDate, sCurrency, nExchange, bInclusive))
                        return false;
                    if (!checkGstDifference("DO", dgv, dtDate, sCurrency, nExchange, bInclusive))
                        return false;
                    break;
                case "IV":
                    // Invoices are checked under the "AR" rate rules but pass "IV" to the item and
                    // GST checks, which branch on document type.
                    if (!checkExchangeRate("AR", dgv, txtExch, dtDate, sCurrency))
                        return false;
                    if (!checkItemAmountDifference("IV", dgv, dtDate, sCurrency, nExchange, bInclusive))
                        return false;
                    if (!checkGstDifference("IV", dgv, dtDate, sCurrency, nExchange, bInclusive))
                        return false;
                    break;
                // Debit and credit notes share one path and skip the item amount adjustment.
                case "DN":
                case "CN":
                    if (!checkExchangeRate("AR", dgv, txtExch, dtDate, sCurrency))
                        return false;
                    if (!checkGstDifference(sType, dgv, dtDate, sCurrency, nExchange, bInclusive))
                        return false;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Check Validation Similar Code
        /// </summary>
        /// <param name="sCheckRefColumn">isCheckXXXX</param>
        /// <param name="sTable">Table Name</param>
        /// <param name="sCodeFieldName">????_sCode</param>
        /// <param name="sValue">Code to Check If Match</param>
        /// <param name="sDocNoFieldName">Format "???_sCode + ' - ' +  ls???Name'"</param>
        /// <param name="sExcludeDocNo">DocNo to exclude for Update Purpose</param>
        /// <returns></returns>
        public static bool allowSimilarRef(String sCheckRefColumn, String sTable, String sCodeFieldName, String sValue, String sDocNoFieldName, String sExcludeDocNo)
        {
            // With the setting named by sCheckRefColumn switched off, every code is allowed and no
            // query runs.
            if (!JALRABEXConvert.ToBoolean(CurrentAccess.drSystemDefault[sCheckRefColumn]))
                return true;

            // Strips spaces, dots, hyphens, slashes, parentheses and quotes, so "AB-12/3" and "AB
            // 12.3" both compare as "AB123".
            String sValue1 = sValue.Replace(" ", "").Replace(".", "").Replace("-", "").Replace("/", "").Replace("(", "").Replace(")", "").Replace("'", "");
            // A code made only of stripped characters is allowed without a lookup.
            if (sValue1 == "")
                return true;

            // The nested REPLACE calls strip the stored codes of the same characters as the C#
            // chain above, so both sides compare in the same normalised form. sValue1 can no
            // longer contain a single quote, so it goes into the literal without doubling.
            String sSql = "SELECT * FROM (SELECT REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(" + sCodeFieldName + ", ' ', ''), '.', ''), '-',''), '/',''), '(',''), ')',''), '''','') AS TCode, " + sCodeFieldName + " AS Code, " + sDocNoFieldName + " AS DocNo, sCompanyCode FROM " + sTable + ") A WHERE sCompanyCode = '" + convertStringtoSQL("" + CurrentAccess.sCompanyCode) + "' AND TCode = '" + sValue1 + "' ";
            // An edited document passes its own DocNo here so it is not reported as a match for
            // itself.
            if (sExcludeDocNo.Trim() != "")
                sSql += "AND DocNo <> '" + convertStringtoSQL(sExcludeDocNo.Trim()) + "'";
            DataSet ds = getDataSet(sSql, false);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // The dialog lists the matching documents. Confirming with OK allows the code, and
                // any other result blocks it.
                frmSimilarCodeDialog d = new frmSimilarCodeDialog();
                d.dsSimilar = ds;
                d.ShowDialog();
                if (d.DialogResult == DialogResult.OK)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Same matching as allowSimilarRef but without a dialog. It returns false, as nothing is
        /// compared, when the check setting is off or the stripped code is empty.
        /// </summary>
        public static bool hasSimilarRef(String sCheckRefColumn, String sTable, String sCodeFieldName, String sValue, String sDocNoFieldName, String sExcludeDocNo)
        {
            if (!JALRABEXConvert.ToBoolean(CurrentAccess.drSystemDefault[sCheckRefColumn]))
                return false;

            String sValue1 = sValue.Replace(" ", "").Replace(".", "").Replace("-", "").Replace("/", "").Replace("(", "").Replace(")", "").Replace("'", "");
            if (sValue1 == "")
                return false;

            // Same normalised comparison and company filter as allowSimilarRef; here any returned
            // row means a similar code exists.
            String sSql = "SELECT * FROM (SELECT REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(" + sCodeFieldName + ", ' ', ''), '.', ''), '-',''), '/',''), '(',''), ')',''), '''','') AS TCode, " + sCodeFieldName + " AS Code, " + sDocNoFieldName + " AS DocNo, sCompanyCode FROM " + sTable + ") A WHERE sCompanyCode = '" + convertStringtoSQL("" + CurrentAccess.sCompanyCode) + "' AND TCode = '" + sValue1 + "' ";
            if (sExcludeDocNo.Trim() != "")
                sSql += "AND DocNo <> '" + convertStringtoSQL(sExcludeDocNo.Trim()) + "'";
            DataSet ds = getDataSet(sSql, false);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
                return false;
        }



        /// <summary>
        /// Validates a document's rates and repairs converted amounts before saving. A non-positive
        /// rate in the text box fails at once. Listed types also need a configured rate for the
        /// document currency on that date. GST-registered companies need a GST currency rate for
        /// AR, PI, AP and PC when the grid has rows. Rows whose converted amounts do not match
        /// their source amounts, as judged by isValuePolaritySame, are recalculated. After the
        /// first gate the method can only return true.
        /// </summary>
        public static bool checkExchangeRate(String sType, DataGridView dgv, ccTextBox txtExch, DateTime dt, String sCurrency)
        {
            decimal nExchange = JALRABEXConvert.ToDecimal(txtExch.Text);
            if (nExchange <= 0)
            {
                JALRABEXMessageBox.Show("Invalid Exchange Rate", "Saving is disallowed");
                return false;
            }

            String Title = "Saving is disallowed";
            String Message = "Exchange Rate for this document's [Currency] Currency and Period is not setup" + Environment.NewLine + Environment.NewLine + "Please setup the required Exchange Rate at Registration before saving.";

            decimal nTransExchange, nDocExchange, nGSTExchange;
            nGSTExchange = 0;
            nDocExchange = 0;
            // The table rate is only checked for existence; the document keeps the rate typed in
            // txtExch. Every type that later uses nDocExchange is in this list, so the value
            // passed on is the positive text box rate and never the initial 0.
            if (sType == "AR" || sType == "DO" || sType == "PI" || sType == "AP" || sType == "RO" || sType == "PC")
            {
                nTransExchange = getExchangeRate(sCurrency, dt);
                if (nTransExchange <= 0)
                {
                    JALRABEXMessageBox.Show(Message.Replace("[Currency]", sCurrency), Title);
                    return false;
                }
                nDocExchange = JALRABEXConvert.ToDecimal(txtExch.Text);
            }

            if (CurrentAccess.isCompanyGstRegistered)
            {
                nGSTExchange = getExchangeRate(CurrentAccess.sCompanyGstCurrency, dt);
                // DO and RO are not in this list, so they save without a GST currency rate.
                if (sType == "AR" || sType == "PI" || sType == "AP" || sType == "PC")
                {
                    // An empty grid needs no GST rate because no row would be converted.
                    if (nGSTExchange <= 0 && dgv.Rows.Count > 0)
                    {
                        JALRABEXMessageBox.Show(Message.Replace("[Currency]", CurrentAccess.sCompanyGstCurrency), Title);
                        return false;
                    }
                }
            }

            foreach (DataGridViewRow dtrow in dgv.Rows)
            {
                // The placeholder row for new entries holds no data and is skipped.
                if (dtrow.IsNewRow)
                    continue;

                // T columns hold the document amounts and A columns the converted ones. A mismatch
                // in either the amount pair or the GST pair recalculates the A columns at the
                // document rate.
                if (sType == "AR" || sType == "DO" || sType == "AP" || sType == "RO")
                {
                    if (!isValuePolaritySame(JALRABEXConvert.ToDecimal(dtrow.Cells["DetailTAmt"].Value), JALRABEXConvert.ToDecimal(dtrow.Cells["DetailAAmt"].Value))
                        || !isValuePolaritySame(JALRABEXConvert.ToDecimal(dtrow.Cells["DetailTGst"].Value), JALRABEXConvert.ToDecimal(dtrow.Cells["DetailAGst"].Value)))
                        calculateDetailA(dtrow, sCurrency, nDocExchange, dt);
                }
                if (CurrentAccess.isCompanyGstRegistered)
                {
                    // AR and AP derive the L columns from the A columns. PI compares T with L
                    // directly and uses the overload that takes the document rate.
                    if (sType == "AR" || sType == "AP")
                    {
                        if (!isValuePolaritySame(JALRABEXConvert.ToDecimal(dtrow.Cells["DetailAAmt"].Value), JALRABEXConvert.ToDecimal(dtrow.Cells["DetailLAmt"].Value))
                            || !isValuePolaritySame(JALRABEXConvert.ToDecimal(dtrow.Cells["DetailAGst"].Value), JALRABEXConvert.ToDecimal(dtrow.Cells["DetailLGst"].Value)))
                            calculateDetailL(dtrow, sCurrency, dt);
                    }
                    else if (sType == "PI")
                    {
                        if (!isValuePolaritySame(JALRABEXConvert.ToDecimal(dtrow.Cells["DetailTAmt"].Value), JALRABEXConvert.ToDecimal(dtrow.Cells["DetailLAmt"].Value))
                            || !isValuePolaritySame(JALRABEXConvert.ToDecimal(dtrow.Cells["DetailTGst"].Value), JALRABEXConvert.ToDecimal(dtrow.Cells["DetailLGst"].Value)))
                            calculateDetailL(dtrow, sCurrency, nDocExchange, dt);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Voucher form of the check, with a payment grid (dgv1) and a detail grid (dgv2). The
        /// document currency must have a configured rate. A blank or non-positive text box is
        /// filled with that rate; for example table rate 4.2 and text "0" leave "4.2" in the box,
        /// and 4.2 is then used for the rows. A GST-registered company also needs a GST currency
        /// rate when dgv2 has rows.
        /// </summary>
        public static bool checkExchangeRate(DataGridView dgv1, DataGridView dgv2, ccTextBox txtExch, String sCurrency, DateTime dt)
        {
            String Title = "Saving is disallowed";
            String Message = "Exchange Rate for this document's [Currency] Currency and Period is not setup" + Environment.NewLine + Environment.NewLine + "Please setup the required Exchange Rate at Registration before saving.";

            decimal nExchange = getExchangeRate(sCurrency, dt);
            if (nExchange <= 0)
            {
                JALRABEXMessageBox.Show(Message.Replace("[Currency]", sCurrency), Title);
                return false;
            }
            if (JALRABEXConvert.ToDecimal(txtExch.Text) <= 0)
                txtExch.Text = nExchange.ToString();

            // Read back from the box so a rate the user typed is used, not the table rate.
            decimal nExchange2 = JALRABEXConvert.ToDecimal(txtExch.Text);
            decimal nGSTExchange = getExchangeRate(CurrentAccess.sCompanyGstCurrency, dt);
            if (dgv2.Rows.Count > 0 && nGSTExchange <= 0 && CurrentAccess.isCompanyGstRegistered)
            {
                JALRABEXMessageBox.Show(Message.Replace("[Currency]", CurrentAccess.sCompanyGstCurrency), Title);
                return false;
            }

            foreach (DataGridViewRow dtrow in dgv1.Rows)
            {
                if (dtrow.IsNewRow) continue;
                // Payment rows only carry amounts, so only the pay amount pair is compared before
                // calculateVoucherA.
                if (!isValuePolaritySame(JALRABEXConvert.ToDecimal(dtrow.Cells["DetailPayTAmt"].Value), JALRABEXConvert.ToDecimal(dtrow.Cells["DetailPayAAmt"].Value)))
                    calculateVoucherA(dtrow, sCurrency, nExchange2, dt);
            }

            foreach (DataGridViewRow dtrow in dgv2.Rows)
            {
                if (dtrow.IsNewRow) continue;
                if (!isValuePolaritySame(JALRABEXConvert.ToDecimal(dtrow.Cells["DetailTAmt"].Value), JALRABEXConvert.ToDecimal(dtrow.Cells["DetailAAmt"].Value))
                    || !isValuePolaritySame(JALRABEXConvert.ToDecimal(dtrow.Cells["DetailTGst"].Value), JALRABEXConvert.ToDecimal(dtrow.Cells["DetailAGst"].Value)))
                    calculateDetail2A(dtrow, sCurrency, nExchange2, dt);
                if (CurrentAccess.isCompanyGstRegistered)
                {
                    // This runs after the A recalculation on the same row, so the L columns are
                    // compared with the updated A values.
                    if (!isValuePolaritySame(JALRABEXConvert.ToDecimal(dtrow.Cells["DetailAAmt"].Value), JALRABEXConvert.ToDecimal(dtrow.Cells["DetailLAmt"].Value))
                        || !isValuePolaritySame(JALRABEXConvert.ToDecimal(dtrow.Cells["DetailAGst"].Value), JALRABEXConvert.ToDecimal(dtrow.Cells["DetailLGst"].Value)))
                        calculateDetailL(dtrow, sCurrency, dt);
                }
            }
            return true;
        }

        /// <summary>
        /// Each row carries its own currency, so each row needs a configured rate for the date. A
        /// row whose rate cell is blank or non-positive gets the table rate.
        /// </summary>
        public static bool checkExchangeRate(DataGridView dgv, DateTime dt)
        {
            String Title = "Saving is disallowed";
            String Message = "Exchange Rate for this document's [Currency] Currency and Period is not setup" + Environment.NewLine + Environment.NewLine + "Please setup the required Exchange Rate at Registration before saving.";

            foreach (DataGridViewRow dtrow in dgv.Rows)
            {
                if (dtrow.IsNewRow) continue;
                String sCurrency = "" + dtrow.Cells["Detail3Currency"].Value;
                decimal nExchange = getExchangeRate(sCurrency, dt);
                // The first missing rate stops the loop. Rows handled before it keep any rate
                // already written into their cells.
                if (nExchange <= 0)
                {
                    JALRABEXMessageBox.Show(Message.Replace("[Currency]", sCurrency), Title);
                    return false;
                }
                if (JALRABEXConvert.ToDecimal(dtrow.Cells["Detail3Exchange"].Value) <= 0)
                    dtrow.Cells["Detail3Exchange"].Value = nExchange;
            }
            return true;
        }

        /// <summary>
        /// Journal-style check. A GST-registered company needs a GST currency rate before any row
        /// is read, even for an empty grid. Rows without a chart are ignored. Each remaining row
        /// needs a rate for its currency, and a blank rate cell is filled. Debit and credit are
        /// converted into the A columns. For GST-registered companies, unless isOpen is set, they
        /// are then converted into the L columns at the GST rate.
        /// </summary>
        public static bool checkExchangeRate(DataGridView dgv, DateTime dt, bool isOpen)
        {
            String Title = "Saving is disallowed";
            String Message = "Exchange Rate for this document's [Currency] Currency and Period is not setup" + Environment.NewLine + Environment.NewLine + "Please setup the required Exchange Rate at Registration before saving.";

            decimal nGSTExchange = getExchangeRate(CurrentAccess.sCompanyGstCurrency, dt);
            if (nGSTExchange <= 0 && CurrentAccess.isCompanyGstRegistered)
            {
                JALRABEXMessageBox.Show(Message.Replace("[Currency]", CurrentAccess.sCompanyGstCurrency), Title);
                return false;
            }

            foreach (DataGridViewRow dtrow in dgv.Rows)
            {
                if (dtrow.IsNewRow)
                    continue;

                // A row without a selected chart is treated as unused and needs no rate.
                if (JALRABEXCombobox.GetSelectedValueString(dtrow.Cells["DetailChart"] as ccComboBoxCell) == "")
                {
                    continue;
                }

                String sCurrency = JALRABEXCombobox.GetSelectedValueString(dtrow.Cells["DetailCurrency"] as ccComboBoxCell);
                decimal nExchange = getExchangeRate(sCurrency, dt);
                if (nExchange <= 0)
                {
                    JALRABEXMessageBox.Show(Message.Replace("[Currency]", sCurrency), Title);
                    return false;
                }
                if (JALRABEXConvert.ToDecimal(dtrow.Cells["DetailExchange"].Value) <= 0)
                    dtrow.Cells["DetailExchange"].Value = nExchange;

                // Reloaded from the cell so a rate the user typed wins over the table rate.
                nExchange = JALRABEXConvert.ToDecimal(dtrow.Cells["DetailExchange"].Value);

                if (!isValuePolaritySame(JALRABEXConvert.ToDecimal(dtrow.Cells["DetailDebit"].Value), JALRABEXConvert.ToDecimal(dtrow.Cells["DetailADebit"].Value))
                    || !isValuePolaritySame(JALRABEXConvert.ToDecimal(dtrow.Cells["DetailCredit"].Value), JALRABEXConvert.ToDecimal(dtrow.Cells["DetailACredit"].Value)))
                {
                    // Both debit and credit are rewritten together, so they always come from the
                    // same rate even if only one pair mismatched.
                    dtrow.Cells["DetailADebit"].Value = convertAmountToAccountCurrency(sCurrency, dt, nExchange, JALRABEXConvert.ToDecimal(dtrow.Cells["DetailDebit"].Value));
                    dtrow.Cells["DetailACredit"].Value = convertAmountToAccountCurrency(sCurrency, dt, nExchange, JALRABEXConvert.ToDecimal(dtrow.Cells["DetailCredit"].Value));
                }

                // When isOpen is true the L columns are left as they are.
                if (CurrentAccess.isCompanyGstRegistered && !isOpen)
                {
                    if (!isValuePolaritySame(JALRABEXConvert.ToDecimal(dtrow.Cells["DetailADebit"].Value), JALRABEXConvert.ToDecimal(dtrow.Cells["DetailLDebit"].Value))
                        || !isValuePolaritySame(JALRABEXConvert.ToDecimal(dtrow.Cells["DetailACredit"].Value), JALRABEXConvert.ToDecimal(dtrow.Cells["DetailLCredit"].Value)))
                    {
                        decimal nAmt;
                        if (JALRABEXConvert.ToDecimal(dtrow.Cells["DetailDebit"].Value) != 0)
                            nAmt = JALRABEXConvert.ToDecimal(dtrow.Cells["DetailADebit"].Value);
                        else
                            nAmt = JALRABEXConvert.ToDecimal(dtrow.Cells["DetailACredit"].Value);
                        nAmt = convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, dt, nGSTExchange, nAmt);
                        // The L values are computed from the A values just written above, using
                        // the GST currency rate fetched at the start.
                        dtrow.Cells["DetailLDebit"].Value = convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, dt, nGSTExchange, JALRABEXConvert.ToDecimal(dtrow.Cells["DetailADebit"].Value));
                        dtrow.Cells["DetailLCredit"].Value = convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, dt, nGSTExchange, JALRABEXConvert.ToDecimal(dtrow.Cells["DetailACredit"].Value));
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// Adds up the byte lengths of all stored attachments for one form, document number and
        /// company. It fails when the total reaches 10,485,760 bytes, which is 10 × 1024 × 1024.
        /// Rows with a null attachment add nothing. Each attachment is loaded in full to be
        /// measured.
        /// </summary>
        public static bool ValidAttachmentSize(String type, String num, String company)
        {
            String sSql = "SELECT * FROM [jalrabexAttachment] WHERE sFormName = '" + convertStringtoSQL("" + type) + "' AND sFormDocNum = '" + convertStringtoSQL("" + num) + "' AND sCompanyCode = '" + convertStringtoSQL("" + company) + "'";

            DataTable dt = getDataTable(sSql, false);
            long totalfileSize = 0;

            foreach (DataRow dtRow in dt.Rows)
            {
                if (dtRow["fileAttachment"] is DBNull)
                {
                    continue;
                }
                byte[] b = (Byte[])dtRow["fileAttachment"];

                totalfileSize += b.Length;
            }


            long l = 10485760; //10MB
            // The test is >=, so exactly 10 MB is rejected; for example 6 MB plus 4 MB totals
            // 10,485,760 bytes and fails.
            if (totalfileSize >= l)
            {
                JALRABEXMessageBox.Show("The cannot be send. The file(s) size exceeding the maximum file size of 10 MB", "File Size Exceed");
                return false;
            }

            return true;
        }


        /// <summary>
        /// Decides from the UpdateItemDifference setting whether to adjust item totals. "Yes"
        /// applies to every type. Otherwise a list such as "DO=Yes|IV=No" turns it on per type, so
        /// DO runs and IV does not. Every path returns true, and exceptions are swallowed, so this
        /// step never blocks a save.
        /// </summary>
        public static bool checkItemAmountDifference(String sType, DataGridView dgv, DateTime dtDate, String sCurrency, decimal nExchange, bool bInclusive)
        {
            try
            {
                String sUpdateItemDifference = "" + CurrentAccess.drSystemDefault["UpdateItemDifference"];
                if (sUpdateItemDifference == "Yes")
                    calculateItemAmountDifference(sType, dgv, dtDate, sCurrency, nExchange, bInclusive);
                else if (sUpdateItemDifference.Contains(sType + "="))
                {
                    // Wrapping the setting in "|" gives the first and last entries the same
                    // delimiters as the inner ones. For example "DO=Yes|IV=No" becomes
                    // "|DO=Yes|IV=No|", and getSubstring with "|DO=" returns "Yes".
                    sUpdateItemDifference = "|" + sUpdateItemDifference + "|";
                    sUpdateItemDifference = getSubstring(sUpdateItemDifference, "|" + sType + "=", "|");
                    if (sUpdateItemDifference == "Yes")
                        calculateItemAmountDifference(sType, dgv, dtDate, sCurrency, nExchange, bInclusive);
                }
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Groups item rows by item code and exact unit price, collecting each group's quantities
        /// and totals in GridRowItemInfo. For every group whose nAmountDiff at the currency's
        /// decimal places is non-zero, it subtracts that difference from one row's total. It then
        /// recalculates that row's T, A and L figures according to the document type.
        /// </summary>
        private static void calculateItemAmountDifference(String sType, DataGridView dgv, DateTime dtDate, String sCurrency, decimal nExchange, bool bInclusive)
        {
            List<GridRowItemInfo> ListItem = new List<GridRowItemInfo>();
            String sQty = "DetailQty";
            String sPrice = "DetailPrice";
            String sTotal = "DetailTPrice";


            // Go through grid loop, calculate values by price group
            foreach (DataGridViewRow dtrow in dgv.Rows)
            {
                String sItem = JALRABEXCombobox.GetSelectedValueString(dtrow.Cells["DetailItem"] as ccComboBoxCell);
                // Rows with no item and remark items carry no amounts, so they join no group.
                if (sItem == "")
                    continue;
                if (isItemRemark(sItem))
                    continue;
                decimal nQty = JALRABEXConvert.ToDecimal(dtrow.Cells[sQty].Value);
                decimal nPrice = JALRABEXConvert.ToDecimal(dtrow.Cells[sPrice].Value);
                decimal nTPrice = JALRABEXConvert.ToDecimal(dtrow.Cells[sTotal].Value);
                bool isAdd = true;

                foreach (GridRowItemInfo dt in ListItem)
                {
                    // Item codes compare with ==, which is case-sensitive, and prices with decimal
                    // equality, where 10.5 and 10.50 are equal.
                    if ((dt.Item == sItem) && (dt.Price == nPrice))
                    {
                        dt.addInfo(dtrow.Index, nQty, nTPrice);
                        isAdd = false;
                        break;
                    }
                }
                if (isAdd)
                {
                    // The group is created with the index of the first row that has this item and
                    // price; later rows are added through addInfo.
                    ListItem.Add(new GridRowItemInfo(dtrow.Index, sItem, nQty, nPrice, nTPrice));
                }
            }

            // 2nd round, update the total price
            foreach (GridRowItemInfo dt in ListItem)
            {
                decimal nDiff2 = dt.nAmountDiff(getDecimalPlace(sCurrency));
                if (nDiff2 != 0)
                {
                    // Only the row recorded in the group's Row is adjusted. The line total changes
                    // by the difference, so a difference of 0.01 lowers 10.00 to 9.99.
                    DataGridViewRow dtrow = dgv.Rows[dt.Row];
                    dtrow.Cells[sTotal].Value = JALRABEXConvert.ToDecimal(dtrow.Cells[sTotal].Value) - nDiff2;
                    calculateDetailT(dtrow, sCurrency, bInclusive, dgv);
                    // Quotations recalculate only the T figures. IV and DO also refresh the A
                    // columns at the passed rate, and IV and PI refresh the L columns.
                    if (sType == "IV" || sType == "DO")
                        calculateDetailA(dtrow, sCurrency, nExchange, dtDate);
                    if (sType == "IV" || sType == "PI")
                        calculateDetailL(dtrow, sCurrency, dtDate);
                }
            }
        }
    }
}
