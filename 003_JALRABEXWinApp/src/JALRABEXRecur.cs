/*
 * Generates recurring invoices. recurTransaction loads a recurrence record and turns its XML into
 * word-replacement rules. It then copies the source invoice to the next scheduled date, rewrites
 * the dates written in each detail description, and inserts the copy. UpdateRecur then moves the
 * schedule forward and records the new document number. getRecurTable and recurAutomateTransaction
 * query the same jalrabexRecur table, using matching "complete" and "due" conditions. validateDate
 * and updateDescription split a date word into the same three parts.
 */
using System;
using System.Data;
using System.Globalization;
using System.Xml;

using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;

namespace JALRABEX.WinApp
{
    public class JALRABEXRecur
    {
        /// <summary>
        /// id must be the primary key of an existing Recur row. Each Word element in sRecurXML must
        /// have find, format and monthend attributes. A missing attribute raises an exception that
        /// lands in the catch below.
        /// </summary>
        public static void recurTransaction(int id)
        {
            Recur recur = new Recur(CurrentAccess.cnPublic);
            recur.LoadByPK(id);

            ReplaceSetting[] settings;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(recur.sRecurXML);
                XmlNodeList words = doc.GetElementsByTagName("Word");
                if (words.Count == 0)
                {
                    // With no Word elements, a single placeholder rule with an empty word is used,
                    // and updateDescription skips it. The descriptions are then copied unchanged.
                    settings = new ReplaceSetting[] { new ReplaceSetting("", "", "0") };
                }
                else
                {
                    settings = new ReplaceSetting[words.Count];
                    for (int k = 0; k < words.Count; k++)
                    {
                        string find = words[k].Attributes["find"].Value;
                        string format = words[k].Attributes["format"].Value;
                        string monthend = words[k].Attributes["monthend"].Value;
                        settings[k] = new ReplaceSetting(find, format, monthend);
                    }
                }
            }
            catch
            {
                // Any XML parse error or missing attribute discards every rule, including the
                // valid ones, so no description text is rewritten.
                settings = new ReplaceSetting[] { new ReplaceSetting("", "", "0") };
            }

            bool isDone = false;
            string sDocuNum = "";

            // Only the "IV" document type is handled. For any other type isDone stays false, and
            // the schedule is not advanced.
            if (recur.sDocuType == "IV")
            {
                IV source = new IVBL(CurrentAccess.cnPublic);
                source.WhereFilter = IVDC.WhereFilters.VALNOLIAWhereCustom;
                // Both values are spliced into the SQL text, so their single quotes are doubled
                // first.
                source.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + ToSQLString(recur.sCompanyCode) + "' AND sIVNum = '" + ToSQLString(recur.sDocuNum) + "' ";
                source.Open(false);

                // When no source invoice matches, isDone is still set below. The schedule then
                // advances, and an empty document number is recorded.
                if (source.Read())
                {
                    IVBL invoice = new IVBL(CurrentAccess.cnPublic);
                    invoice.LoadByPK(source.iIV_id);

                    // The old invoice date must be read before it is overwritten, because
                    // updateDescription measures the date shift from it.
                    DateTime dtPrevious = JALRABEXConvert.ToDateTime(invoice.dtIVDate);
                    invoice.dtIVDate = recur.dtNextDate;
                    // The due date is recomputed from the new invoice date and the invoice's
                    // terms, so the copy keeps the same payment period.
                    invoice.dtIVDueDate = JALRABEXUtility.getDueDate(JALRABEXConvert.ToDateTime(invoice.dtIVDate), invoice.sIVTerms).ToString("yyyy-MM-dd");
                    invoice.dtInsert_dt = JALRABEXDate.NowFormatted();
                    invoice.dtLastUpdate_dt = invoice.dtInsert_dt;

                    foreach (IVDtl dtl in invoice.DtlList)
                    {
                        // Each detail line's dates are shifted by the gap between the old invoice
                        // date and the new date. The unit of that gap comes from the recurrence
                        // frequency.
                        dtl.sIVDtlDescription = updateDescription(dtPrevious, JALRABEXConvert.ToDateTime(recur.dtNextDate), recur.sRecurFrequency, settings, dtl.sIVDtlDescription);
                    }

                    // The new document number is read from sIVNum after the insert, and
                    // UpdateRecur appends it to the recurrence's document list.
                    invoice.tranInsert(recur.sRecurNum, false);
                    sDocuNum = invoice.sIVNum;
                }
                isDone = true;
            }

            if (isDone)
            {
                UpdateRecur(recur, sDocuNum);
            }
        }

        /// <summary>
        /// Moves the recurrence to its next occurrence and saves it. A positive iRecurCount is
        /// decremented, and reaching 0 marks the recurrence complete in the SQL below. The values
        /// -1 and -2 are left unchanged.
        /// </summary>
        private static void UpdateRecur(Recur recur, string sDocuNum)
        {
            if (recur.iRecurCount > 0)
            {
                recur.iRecurCount = recur.iRecurCount - 1;
            }

            DateTime dtNext = JALRABEXConvert.ToDateTime(recur.dtNextDate);
            // sRecurFrequency is a unit letter followed by a step. For example, "M3" gives unit M
            // and step 3, so 2024-01-15 becomes 2024-04-15. An unknown unit leaves the date
            // unchanged.
            string sUnit = recur.sRecurFrequency.Substring(0, 1);
            int iStep = JALRABEXConvert.ToInt32(recur.sRecurFrequency.Substring(1));

            if (sUnit == "D") { dtNext = dtNext.AddDays(iStep); }
            else if (sUnit == "M") { dtNext = dtNext.AddMonths(iStep); }
            else if (sUnit == "Y") { dtNext = dtNext.AddYears(iStep); }

            // AddMonths clamps the day to the target month's length. For example, 31 Jan 2024 plus
            // one month is 29 Feb, and another month gives 29 Mar. MonthEnd is applied to the
            // result whenever isMonthEnd is set.
            if (recur.isMonthEnd)
            {
                dtNext = JALRABEXDate.MonthEnd(dtNext);
            }

            recur.dtNextDate = dtNext.ToString("yyyy-MM-dd");
            // sRecurDocus grows as a comma-separated list of quoted numbers, such as "...,
            // 'IV0012'". Single quotes inside the number are doubled.
            recur.sRecurDocus = recur.sRecurDocus + ", '" + sDocuNum.Replace("'", "''") + "'";
            recur.UpdateByPK(recur.iRecur_Id);
        }

        /// <summary>
        /// isGenerate is 0 when the recurrence is complete, or when today falls before dtNextDate
        /// minus iRecurAdvance days. For example, next 10 May with advance 3 becomes due from 7
        /// May. sRecurUntil shows '-' for count -1, the end date as dd/MM/yyyy for -2, and
        /// otherwise the remaining count.
        /// </summary>
        public static DataTable getRecurTable(string name, bool showcomplete)
        {
            string getSQL = "SELECT";
            getSQL = getSQL + Environment.NewLine + "  iRecur_Id, sRecurName, dtNextDate, iRecurAdvance, sRecurUser, sDocuNum, sDocuType, sRecurType,";
            getSQL = getSQL + Environment.NewLine + "  CASE";
            getSQL = getSQL + Environment.NewLine + "    WHEN iRecurCount = 0 THEN 0";
            getSQL = getSQL + Environment.NewLine + "    WHEN iRecurCount = -2 AND dtNextDate > dtEndDate THEN 0";
            getSQL = getSQL + Environment.NewLine + "    WHEN DATEADD(d, -iRecurAdvance, CONVERT(date, dtNextDate)) > CONVERT(date, GETDATE()) THEN 0";
            getSQL = getSQL + Environment.NewLine + "    ELSE 1 END";
            getSQL = getSQL + Environment.NewLine + "  AS isGenerate,";
            getSQL = getSQL + Environment.NewLine + "  CASE";
            getSQL = getSQL + Environment.NewLine + "    WHEN iRecurCount = 0 THEN 1";
            getSQL = getSQL + Environment.NewLine + "    WHEN iRecurCount = -2 AND dtNextDate > dtEndDate THEN 1";
            getSQL = getSQL + Environment.NewLine + "    ELSE 0 END";
            getSQL = getSQL + Environment.NewLine + "  AS isComplete,";
            getSQL = getSQL + Environment.NewLine + "  CASE";
            getSQL = getSQL + Environment.NewLine + "    WHEN sRecurFrequency = 'D1' THEN 'Daily'";
            getSQL = getSQL + Environment.NewLine + "    WHEN sRecurFrequency = 'D7' THEN 'Weekly'";
            getSQL = getSQL + Environment.NewLine + "    WHEN sRecurFrequency = 'D14' THEN 'Every 2 Weeks'";
            getSQL = getSQL + Environment.NewLine + "    WHEN sRecurFrequency = 'D28' THEN 'Every 4 Weeks'";
            getSQL = getSQL + Environment.NewLine + "    WHEN sRecurFrequency = 'M1' THEN 'Monthly'";
            getSQL = getSQL + Environment.NewLine + "    WHEN sRecurFrequency = 'M2' THEN 'Every 2 Months'";
            getSQL = getSQL + Environment.NewLine + "    WHEN sRecurFrequency = 'M3' THEN 'Quarterly'";
            getSQL = getSQL + Environment.NewLine + "    WHEN sRecurFrequency = 'M4' THEN 'Every 4 Months'";
            getSQL = getSQL + Environment.NewLine + "    WHEN sRecurFrequency = 'M6' THEN 'Every 6 Months'";
            getSQL = getSQL + Environment.NewLine + "    WHEN sRecurFrequency = 'Y1' THEN 'Anunually'";
            getSQL = getSQL + Environment.NewLine + "    WHEN sRecurFrequency = 'Y2' THEN 'Every 2 Years'";
            getSQL = getSQL + Environment.NewLine + "    ELSE '-' END";
            getSQL = getSQL + Environment.NewLine + "  AS sRecurFrequency,";
            getSQL = getSQL + Environment.NewLine + "  CASE";
            getSQL = getSQL + Environment.NewLine + "    WHEN iRecurCount = -1 THEN '-'";
            getSQL = getSQL + Environment.NewLine + "    WHEN iRecurCount = -2 THEN";
            getSQL = getSQL + Environment.NewLine + "      CASE WHEN DAY(dtEndDate) < 10 THEN '0' + CONVERT(varchar(1), DAY(dtEndDate)) ELSE CONVERT(varchar(2), DAY(dtEndDate)) END + '/' +";
            getSQL = getSQL + Environment.NewLine + "      CASE WHEN MONTH(dtEndDate ) < 10 THEN '0' + CONVERT(varchar(1), MONTH(dtEndDate)) ELSE CONVERT(varchar(2), MONTH(dtEndDate)) END + '/' + ";
            getSQL = getSQL + Environment.NewLine + "      CONVERT(varchar(4), YEAR(dtEndDate))";
            getSQL = getSQL + Environment.NewLine + "    ELSE CONVERT(varchar(10), iRecurCount) END";
            getSQL = getSQL + Environment.NewLine + "  AS sRecurUntil";
            getSQL = getSQL + Environment.NewLine + "FROM jalrabexRecur";
            getSQL = getSQL + Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "'";

            // The name filter is a contains-match, with LIKE wildcards in the input escaped so
            // they match literally.
            if (name != string.Empty)
            {
                getSQL = getSQL + Environment.NewLine + "AND sRecurName LIKE '%" + ToSQLLikeString(name) + "%'";
            }

            // This exclusion repeats the isComplete condition above. The two must be kept in step,
            // along with the filter in recurAutomateTransaction.
            if (!showcomplete)
            {
                getSQL = getSQL + Environment.NewLine + "AND NOT (iRecurCount = 0 OR (iRecurCount = -2 AND dtNextDate > dtEndDate))";
            }

            getSQL = getSQL + Environment.NewLine + "ORDER BY dtNextDate";
            return JALRABEXUtility.getDataTable(getSQL, false);
        }

        /// <summary>
        /// Makes input safe to place inside a LIKE pattern in quotes. "[" is escaped first so that
        /// the brackets added for % and _ are not escaped again. For example, "a_b%" becomes
        /// "a[_]b[%]".
        /// </summary>
        public static string ToSQLLikeString(string sInput)
        {
            string sOutput = sInput;
            sOutput = sOutput.Replace("[", "[[]");
            sOutput = sOutput.Replace("%", "[%]");
            sOutput = sOutput.Replace("_", "[_]");
            sOutput = sOutput.Replace("'", "''");
            return sOutput;
        }

        /// <summary>
        /// A null input becomes an empty string rather than throwing.
        /// </summary>
        private static string ToSQLString(string sInput)
        {
            return (sInput ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Holds the database token while it checks whether any automatic recurrence (sRecurType
        /// 'A') is due. The due test is the same one used for isGenerate. The ids found only decide
        /// whether the modal loading form opens; they are not passed to it.
        /// </summary>
        public static void recurAutomateTransaction()
        {
            JALRABEXDataBaseToken.getDataBaseToken();

            string getSQL = "SELECT iRecur_Id";
            getSQL = getSQL + Environment.NewLine + "FROM jalrabexRecur";
            getSQL = getSQL + Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "'";
            getSQL = getSQL + Environment.NewLine + "AND NOT (iRecurCount = 0 OR (iRecurCount = -2 AND dtNextDate > dtEndDate))";
            getSQL = getSQL + Environment.NewLine + "AND sRecurType = 'A' AND DATEADD(d, -iRecurAdvance, CONVERT(date, dtNextDate)) <= CONVERT(date, GETDATE())";
            getSQL = getSQL + Environment.NewLine + "ORDER BY dtNextDate";
            DataTable dt = JALRABEXUtility.getDataTable(getSQL, false);

            if (dt.Rows.Count > 0)
            {
                frmLoading loadForm = new frmLoading("Recurring");
                loadForm.ShowDialog();
            }

            JALRABEXDataBaseToken.releaseDataBaseToken();
        }

        /// <summary>
        /// Returns true when the word splits into day, month and year parts that form a real date
        /// in the given order. The parts are runs of letters or digits separated by any other
        /// characters. The month may be a number or a three-letter invariant abbreviation. More
        /// than three parts, an impossible date such as 31/02/2024, or an unreadable month all
        /// throw and return false. An unrecognised format returns true without checking.
        /// </summary>
        public static bool validateDate(string word, string format)
        {
            try
            {
                string[] parts = new string[3];
                int index = 0;
                bool inPart = false;

                for (int k = 0; k < word.Length; k++)
                {
                    char c = word[k];
                    if (char.IsLetter(c) || char.IsDigit(c))
                    {
                        if (!inPart) { inPart = true; }
                        parts[index] += c.ToString();
                    }
                    else if (inPart)
                    {
                        inPart = false;
                        index++;
                    }
                }

                DateTime date = new DateTime(1900, 1, 1);
                int month;

                if (format == "dmy")
                {
                    if (!int.TryParse(parts[1], out month))
                    {
                        month = DateTime.ParseExact(parts[1], "MMM", CultureInfo.InvariantCulture).Month;
                    }
                    date = new DateTime(JALRABEXConvert.ToInt32(parts[2]), month, JALRABEXConvert.ToInt32(parts[0]));
                }
                else if (format == "mdy")
                {
                    if (!int.TryParse(parts[0], out month))
                    {
                        month = DateTime.ParseExact(parts[0], "MMM", CultureInfo.InvariantCulture).Month;
                    }
                    date = new DateTime(JALRABEXConvert.ToInt32(parts[2]), month, JALRABEXConvert.ToInt32(parts[1]));
                }
                else if (format == "ymd")
                {
                    if (!int.TryParse(parts[1], out month))
                    {
                        month = DateTime.ParseExact(parts[1], "MMM", CultureInfo.InvariantCulture).Month;
                    }
                    date = new DateTime(JALRABEXConvert.ToInt32(parts[0]), month, JALRABEXConvert.ToInt32(parts[2]));
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Finds each rule's date word in sDescription and replaces it with that date shifted by
        /// the same interval as the invoice. The replacement keeps the original layout. Rules whose
        /// word cannot be read as a date are skipped, because any exception is swallowed per rule.
        /// </summary>
        public static string updateDescription(DateTime dtDate, DateTime dtNext, string sFrequency, ReplaceSetting[] rss, string sDescription)
        {
            string sResult = sDescription;
            string sUnit = sFrequency.Substring(0, 1);
            int iStep = JALRABEXConvert.ToInt32(sFrequency.Substring(1));
            int iShift = 0;

            // The shift uses whole units of the frequency. For D it is the day difference. For M
            // it is the month difference, ignoring days, so 31 Jan to 29 Feb is 1. For Y it is the
            // year difference.
            if (sUnit == "D") { iShift = JALRABEXConvert.ToInt32((dtNext.Date - dtDate.Date).TotalDays); }
            else if (sUnit == "M") { iShift = dtNext.Year * 12 + dtNext.Month - (dtDate.Year * 12 + dtDate.Month); }
            else if (sUnit == "Y") { iShift = dtNext.Year - dtDate.Year; }

            foreach (ReplaceSetting setting in rss)
            {
                // Skips the placeholder rule created when the XML has no usable words.
                if (setting.Word == "" || setting.Format == "")
                {
                    continue;
                }

                try
                {
                    string[] parts = new string[3];
                    int index = 0;
                    bool inPart = false;
                    string pattern = "";

                    string word = setting.Word;
                    for (int k = 0; k < word.Length; k++)
                    {
                        char c = word[k];
                        if (char.IsLetter(c) || char.IsDigit(c))
                        {
                            // Builds a format template in which each letter or digit becomes the
                            // index of its part, and separators are kept. For example,
                            // "05-Jan-2024" gives "00-111-2222". The format branch below then maps
                            // this to "dd-MMM-yyyy".
                            pattern += index.ToString();
                            if (!inPart) { inPart = true; }
                            parts[index] += c.ToString();
                        }
                        else
                        {
                            pattern += c.ToString();
                            if (inPart)
                            {
                                inPart = false;
                                index++;
                            }
                        }
                    }

                    int day = 0;
                    int month = 0;
                    int year = 0;
                    // monthPart is the index of the month text. It is 1 for dmy and ymd, and 0 for
                    // mdy.
                    int monthPart = 1;
                    bool isNumericMonth = true;

                    if (setting.Format == "dmy")
                    {
                        day = JALRABEXConvert.ToInt32(parts[0]);
                        isNumericMonth = int.TryParse(parts[1], out month);
                        year = JALRABEXConvert.ToInt32(parts[2]);
                        pattern = pattern.Replace("0", "d").Replace("1", "M").Replace("2", "y");
                    }
                    else if (setting.Format == "mdy")
                    {
                        day = JALRABEXConvert.ToInt32(parts[1]);
                        monthPart = 0;
                        isNumericMonth = int.TryParse(parts[0], out month);
                        year = JALRABEXConvert.ToInt32(parts[2]);
                        pattern = pattern.Replace("0", "M").Replace("1", "d").Replace("2", "y");
                    }
                    else if (setting.Format == "ymd")
                    {
                        day = JALRABEXConvert.ToInt32(parts[2]);
                        isNumericMonth = int.TryParse(parts[1], out month);
                        year = JALRABEXConvert.ToInt32(parts[0]);
                        pattern = pattern.Replace("0", "y").Replace("1", "M").Replace("2", "d");
                    }

                    // Month names of five or more letters, such as "September", collapse to MMMM,
                    // the full-name specifier.
                    while (pattern.Contains("MMMMM"))
                    {
                        pattern = pattern.Replace("MMMMM", "MMMM");
                    }

                    // A text month is parsed as a full name when the template has four or more Ms,
                    // otherwise as a three-letter abbreviation. Both use the invariant culture.
                    if (!isNumericMonth)
                    {
                        if (pattern.Contains("MMMM"))
                        {
                            month = DateTime.ParseExact(parts[monthPart], "MMMM", CultureInfo.InvariantCulture).Month;
                        }
                        else if (pattern.Contains("MMM"))
                        {
                            month = DateTime.ParseExact(parts[monthPart], "MMM", CultureInfo.InvariantCulture).Month;
                        }
                    }

                    // An impossible date or unparsed month throws here. The catch then leaves this
                    // word unchanged in the description.
                    DateTime date = new DateTime(year, month, day);

                    if (sUnit == "D") { date = date.AddDays(iShift); }
                    else if (sUnit == "M") { date = date.AddMonths(iShift); }
                    else if (sUnit == "Y") { date = date.AddYears(iShift); }

                    if (setting.MonthEnd == "1")
                    {
                        date = JALRABEXDate.MonthEnd(date);
                    }

                    // The shifted date is rendered with the template built from the word, and
                    // every occurrence of the word is replaced.
                    string text = date.ToString(pattern);
                    sResult = sResult.Replace(setting.Word, text);
                }
                catch
                {
                }
            }

            return sResult;
        }

        public JALRABEXRecur()
        {
        }

        /// <summary>
        /// A single rewrite rule from the recurrence XML. Word is the literal text to find. Format
        /// is "dmy", "mdy" or "ymd". MonthEnd "1" applies MonthEnd after shifting.
        /// </summary>
        public class ReplaceSetting
        {
            public string Word;
            public string Format;
            public string MonthEnd;

            public ReplaceSetting(string word, string format, string monthend)
            {
                Word = word;
                Format = format;
                MonthEnd = monthend;
            }
        }
    }
}
