/*
 * Pre-save checks for the accounting forms, plus a few small helpers for titles, SQL filters,
 * printer settings and envelopes. Most checks walk a DataGridView's detail rows, show their own
 * message boxes, and return false to stop the save, or true to let it go on. The three
 * validateDatePeriod overloads run their checks in a fixed order: financial period, then lock
 * date, then GST commitment, then any passwords those steps asked for. Company and user settings
 * come from the static CurrentAccess state. Every hand-built SQL string passes its text values
 * through escapeSqlLiteral.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using System.Data;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using JALRABEX.Utility.DataGridViewCustomColumn;
using System.Drawing.Printing;
using System.Management;
using System.IO;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Gmail.v1;
using Google.Apis.Services;

namespace JALRABEX.Utility
{
    public partial class JALRABEXUtility
    {
        /// <summary>
        /// Returns false only when the user cancels the GST correction prompt. UpdateGSTDifference
        /// holds either one global setting ("Prompt" or "Yes") or a bar-separated list of per-type
        /// entries such as "PV=Prompt|SI=Yes". Any other value skips the check.
        /// </summary>
        public static bool checkGstDifference(string sType, DataGridView dgv, DateTime dtDate, string sCurrency, decimal nExchange, bool bInclusive)
        {
            // Companies not registered for GST have no GST to reconcile, so the save is always
            // allowed.
            if (!CurrentAccess.isCompanyGstRegistered) return true; //if not GST Registered
            string sStatus = string.Concat(CurrentAccess.drSystemDefault["UpdateGSTDifference"]);
            if (sStatus == "Prompt" || sStatus == "Yes") return calculateGstDifference(sType, sStatus, dgv, dtDate, sCurrency, nExchange, bInclusive);
            else
            {
                if (sStatus.Contains(sType + "="))
                {
                    // Wrapping the list in bars gives the first and last entries the same "|type="
                    // ... "|" delimiters as the middle ones. With "PV=Prompt|SI=Yes" and sType
                    // "SI", the text searched is "|PV=Prompt|SI=Yes|".
                    sStatus = "|" + sStatus + "|";
                    sStatus = getSubstring(sStatus, "|" + sType + "=", "|");
                    // The extracted per-type setting is then treated exactly like a global one.
                    // Any other value, such as "No", falls through to return true.
                    if (sStatus == "Prompt" || sStatus == "Yes") return calculateGstDifference(sType, sStatus, dgv, dtDate, sCurrency, nExchange, bInclusive);
                }
                return true;
            }
        }
        /// <summary>
        /// Groups the taxed rows by tax percentage and asks each group whether its row GST adds up
        /// to the expected total. For each group that does not, the GST difference is pushed into a
        /// single row, and that row is then recalculated. Returns false only on Cancel.
        /// </summary>
        private static bool calculateGstDifference(string sType, string sStatus, DataGridView dgv, DateTime dtDate, string sCurrency, decimal nExchange, bool bInclusive)
        {
            // Holds one entry per distinct tax percentage. Rows with the same rate are added to
            // the same entry, so each rate is checked as a whole rather than row by row.
            List<GridRowGstInfo> ltGstInfo = new List<GridRowGstInfo>();
            // The currency's decimal places are passed to each group, so the expected GST is
            // compared at the precision the currency is shown in.
            int nDecimal = getDecimalPlace(sCurrency);
            string sNameTAmt = "DetailTAmt";
            string sNameTGst = "DetailTGst";

            foreach (DataGridViewRow dr in dgv.Rows)
            {
                string sTaxCode = JALRABEXCombobox.GetSelectedValueString((DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailTax"]);
                // Rows without a tax code, including the blank new row, take no part in the GST
                // reconciliation.
                if (sTaxCode == "") continue;

                decimal nTax = getTaxPercentage(sTaxCode);
                decimal nAmount = JALRABEXConvert.ToDecimal(dr.Cells[sNameTAmt].Value);
                decimal nTaxAmount = JALRABEXConvert.ToDecimal(dr.Cells[sNameTGst].Value);

                bool bNotFound = true;
                // A linear search is enough here: the list only grows by one entry per distinct
                // tax rate found in the grid.
                foreach (GridRowGstInfo gi in ltGstInfo)
                {
                    if (gi.Percent == nTax)
                    {
                        gi.addInfo(dr.Index, nAmount, nTaxAmount);
                        bNotFound = false;
                        break;
                    }
                }
                if (bNotFound) ltGstInfo.Add(new GridRowGstInfo(dr.Index, nAmount, nTaxAmount, nTax, nDecimal));
            }
            // No taxed rows means there is nothing to compare.
            if (ltGstInfo.Count == 0) return true;

            bool bHaveDifference = false;
            foreach (GridRowGstInfo gi in ltGstInfo)
            {
                // The first mismatched group is enough to decide whether to prompt. The fix loop
                // below checks each group again.
                if (!gi.isGstSame())
                {
                    bHaveDifference = true;
                    break;
                }
            }
            if (bHaveDifference)
            {
                if (sStatus == "Prompt")
                {
                    DialogResult dlg = JALRABEXMessageBox.MsgboxYesNoCancel("GST is different from Total GST. Do you want the system to auto correct the value", "GST Difference");
                    // Yes falls through to the correction. No keeps the user's figures and still
                    // allows the save. Cancel (any other result) blocks the save.
                    if (dlg == DialogResult.Yes) { }
                    else if (dlg == DialogResult.No) return true;
                    else return false;
                }
                foreach (GridRowGstInfo gi in ltGstInfo)
                {
                    if (!gi.isGstSame())
                    {
                        // The correction goes into the row stored on the group, not spread across
                        // the group's rows.
                        DataGridViewRow dr = dgv.Rows[gi.Row];
                        // Subtracts (Gst - AmtGst) from that row's GST. If Gst is 10.05 and AmtGst
                        // is 10.00, a row holding 5.03 becomes 4.98.
                        dr.Cells[sNameTGst].Value = JALRABEXConvert.ToDecimal(dr.Cells[sNameTGst].Value) - (gi.Gst - gi.AmtGst);

                        // PV and RV grids use the Detail2 calculators; every other type uses the
                        // Detail ones with the inclusive flag. The GST cell must be set first,
                        // because these recalculations start from it.
                        if (sType == "PV" || sType == "RV")
                        {
                            calculateDetail2TGst(dr, sCurrency);
                            calculateDetail2A(dr, sCurrency, nExchange, dtDate);
                        }
                        else
                        {
                            calculateDetailTGst(dr, sCurrency, bInclusive);
                            calculateDetailA(dr, sCurrency, nExchange, dtDate);
                        }
                        // Runs for both grid kinds, after the type-specific recalculation has
                        // refreshed the row.
                        calculateDetailL(dr, sCurrency, dtDate);
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Blocks the save if any filled row has no account selected. It lists those rows to the
        /// user and moves the cursor to the first one.
        /// </summary>
        public static bool checkChartCodeAvailable(DataGridView dgv)
        {
            List<int> ltIndex = new List<int>();
            foreach (DataGridViewRow dr in dgv.Rows)
            {
                // The grid's empty entry row is not a real detail line and is never required to
                // have an account.
                if (dr.IsNewRow) continue;
                ccComboBoxCell cb = (ccComboBoxCell)dr.Cells["DetailChart"];
                if (JALRABEXCombobox.GetSelectedValueString(cb) == "")
                {
                    // Resets the cell to the empty value, so anything that did not resolve to a
                    // real code is cleared before the user is sent back to it.
                    JALRABEXCombobox.SetSelectedValue(cb, "");
                    // Stored as a 1-based row number so the message matches what the user sees.
                    // Row index 0 is reported as 1.
                    ltIndex.Add(cb.RowIndex+1);
                }
            }
            if (ltIndex.Count != 0)
            {
                string sIndex = "Account Code cannot be blank.\nThe following row(s) does not have account code selected:";
                foreach (int i in ltIndex) sIndex = sIndex + Environment.NewLine + i.ToString();
                JALRABEXMessageBox.Show(sIndex, "Missing Account Code");
                // Subtracting 1 turns the first reported number back into a grid index to focus.
                dgv.CurrentCell = dgv["DetailChart", ltIndex[0] - 1];
                return false;
            }
            else return true;
        }
        /// <summary>
        /// For rows posted to bank accounts, each bank account may carry only one reference. The
        /// table below keeps one entry per bank chart code: the first row's reference, a bar-joined
        /// list of the row indexes that use it, and a "1"/"0" duplicate flag.
        /// </summary>
        public static bool checkBankReference(DataGridView dgv, bool bPrompt)
        {
            DataTable dt = createDataTable(new string[] { "sChart", "sRef", "sIndex", "isDuplicate" });
            bool bDuplicate = false;
            foreach (DataGridViewRow dr in dgv.Rows)
            {
                if (dr.IsNewRow) continue;
                ccComboBoxCell cb = (ccComboBoxCell)dr.Cells["DetailChart"];
                string sChart = JALRABEXCombobox.GetSelectedValueString(cb);
                string sRef = string.Concat(dr.Cells["DetailReference"].Value);
                // Only bank accounts are checked. Non-bank lines may have any mix of references.
                if (isChartBank(sChart))
                {
                    bool hasChart = false;
                    foreach (DataRow dtr in dt.Rows)
                    {
                        if (string.Concat(dtr["sChart"]) == sChart)
                        {
                            hasChart = true;
                            // Each later row on the same chart is recorded, whatever its
                            // reference, so a fix can touch every row of that account.
                            dtr["sIndex"] = string.Concat(dtr["sIndex"], "|", dr.Index.ToString());
                            // A row is compared only with the first reference seen for its chart.
                            // For example, rows 0 and 2 on one bank chart with references "A1" and
                            // "A2" leave sIndex "0|2" and set the flag.
                            if (string.Concat(dtr["sRef"]) != sRef)
                            {
                                dtr["isDuplicate"] = "1";
                                bDuplicate = true;
                            }
                            break;
                        }
                    }
                    if (!hasChart)
                    {
                        DataRow drNew = dt.Rows.Add();
                        drNew["sChart"] = sChart;
                        drNew["sRef"] = sRef;
                        drNew["sIndex"] = dr.Index.ToString();
                        drNew["isDuplicate"] = "0";
                    }
                }
            }
            // Without a prompt allowed, the conflict is only reported and the save is refused.
            if (bDuplicate)
            {
                if (bPrompt)
                {
                    if (JALRABEXMessageBox.MsgboxYesNo2("Bank transaction contain more than 1 reference. Do you wish to move Reference to Description", "Journal Entry"))
                    {
                        // For every flagged bank chart, the reference of each of its rows, the
                        // first one included, is cleared and placed as the first line of that
                        // row's description. An existing description is kept below it.
                        foreach (DataRow dtr in dt.Rows)
                        {
                            if (string.Concat(dtr["isDuplicate"]) == "1")
                            {
                                string[] s = dtr["sIndex"].ToString().Split('|');
                                foreach (string ss in s)
                                {
                                    // The stored indexes are the grid row indexes recorded above,
                                    // so the grid's rows must not be reordered between the scan
                                    // and this step.
                                    int n = JALRABEXConvert.ToInt32(ss);
                                    string sbmemo = string.Concat(dgv.Rows[n].Cells["DetailReference"].Value).Trim();
                                    dgv.Rows[n].Cells["DetailReference"].Value = "";
                                    string sbdesc = string.Concat(dgv.Rows[n].Cells["DetailDescription"].Value).Trim();
                                    if (sbmemo != "" && sbdesc != "") dgv.Rows[n].Cells["DetailDescription"].Value = sbmemo + Environment.NewLine + sbdesc;
                                    else if (sbmemo != "" && sbdesc == "") dgv.Rows[n].Cells["DetailDescription"].Value = sbmemo;
                                }
                            }
                        }
                    }
                    else return false;
                }
                else
                {
                    JALRABEXMessageBox.Show("Bank transaction contain more than 1 reference. If you wish to have multiple reference, you are require to seperate the transaction", "Opening GL");
                    return false;                
                }
            }
            return true;
        }
        /// <summary>
        /// Same pattern as checkChartCodeAvailable, applied to the item column: it collects 1-based
        /// row numbers of filled rows with no item, reports them, and focuses the first.
        /// </summary>
        public static bool checkItemCodeAvailable(DataGridView dgv)
        {
            List<int> ltIndex = new List<int>();
            foreach (DataGridViewRow dr in dgv.Rows)
            {
                if (dr.IsNewRow) continue;
                ccComboBoxCell cb = (ccComboBoxCell)dr.Cells["DetailItem"];
                if (JALRABEXCombobox.GetSelectedValueString(cb) == "")
                {
                    JALRABEXCombobox.SetSelectedValue(cb, "");
                    ltIndex.Add(cb.RowIndex + 1);
                }
            }
            if (ltIndex.Count != 0)
            {
                string sIndex = "Item Code cannot be blank.\nThe following row(s) does not have item code selected:";
                foreach (int i in ltIndex) sIndex = sIndex + Environment.NewLine + i.ToString();
                JALRABEXMessageBox.Show(sIndex, "Missing Item Code");
                dgv.CurrentCell = dgv["DetailItem", ltIndex[0] - 1];
                return false;
            }
            else return true;
        }

        #region validate system period (1)
        /// <summary>
        /// Date check for adding a transaction. The financial-period test runs first and shows its
        /// own message. The lock-date test follows. A password is only asked for when the lock type
        /// allows editing a locked period with one.
        /// </summary>
        public static bool validateDatePeriod(string sDate, bool bFinalise)
        {
            //check if is within financial period
            if (!isWithinFinancialPeriod(sDate, bFinalise))
            {
                if (bFinalise) JALRABEXMessageBox.Show("Transaction is not within an open/finalise financial period.\r\nTransaction cannot be added!", "Financial Year Closed");
                else JALRABEXMessageBox.Show("Transaction is not within an open financial period.\r\nTransaction cannot be added!", "Financial Year Closed");
                return false;
            }

            //check if is after lock date
            bool bRequirePassword = false;
            // Returns false after showing its own message when the date is locked and no override
            // applies, so the else branch returns without another message.
            bool bIsAfter = isAfterLockDate(sDate, out bRequirePassword);
            if (bIsAfter)
            {
                if (bRequirePassword)
                {
                    if (!verifyPassword("LockPassword")) return false;
                }
            }
            else return false;
            return true;
        }
        #endregion

        #region validate system period (2)
        /// <summary>
        /// Date check for modifying a transaction. Both dates must lie in a usable financial
        /// period. The lock-date test compares sDate1 with the posted date sPostDate. The GST check
        /// then looks up the stored document by type and number.
        /// </summary>
        public static bool validateDatePeriod(string sDocuType, string sDocuNum, string sDate1, string sDate2, string sPostDate, bool bFinalise)
        {
            //check if is within financial period
            if (!isWithinFinancialPeriod(sDate1, bFinalise) || !isWithinFinancialPeriod(sDate2, bFinalise))
            {
                if (bFinalise) JALRABEXMessageBox.Show("Transaction is not within an open/finalise financial period.\r\nTransaction cannot be modified!", "Financial Year Closed");
                else JALRABEXMessageBox.Show("Transaction is not within an open financial period.\r\nTransaction cannot be modified!", "Financial Year Closed");
                return false;
            }

            //check if is after lock date
            bool bIsAfter = false;
            bool bRequirePassword = false;
            bool bGSTCommitted = false;
            // sDate1 is treated as the new date and sPostDate as the date it was posted on, which
            // matches the order of dates in the lock message.
            bIsAfter = isAfterLockDate(sDate1, sPostDate, out bRequirePassword);
            // The GST commitment is only checked after the lock test passes. A false result from
            // either step has already shown a message.
            if (bIsAfter) bIsAfter = isDocumentGstNotCommitted(sDocuType, sDocuNum, out bGSTCommitted);
            else return false;
            if (bIsAfter)
            {
                // Both passwords can be needed. The lock password is asked for first, and failing
                // it stops the check before the GST password is requested.
                if (bRequirePassword) 
                {
                    if (!verifyPassword("LockPassword")) return false;
                }
                if (bGSTCommitted)
                {
                    if (!verifyPassword("GSTPassword")) return false;
                }
            }
            else return false;
            
            return true;
        }
        #endregion

        #region validate system period (3)
        /// <summary>
        /// Date check for deleting a transaction. The financial-period test uses sDate, but the
        /// lock test uses the posted date sPostDate. After that the order is the same as for a
        /// modification.
        /// </summary>
        public static bool validateDatePeriod(string sDocuType, string sDocuNum, string sDate, string sPostDate, bool bFinalise)
        {
            //check if is within financial period
            if (!isWithinFinancialPeriod(sDate, bFinalise))
            {
                if (bFinalise) JALRABEXMessageBox.Show("Transaction is not within an open/finalise financial period.\r\nTransaction cannot be deleted!", "Financial Year Closed");
                else JALRABEXMessageBox.Show("Transaction is not within an open financial period.\r\nTransaction cannot be deleted!", "Financial Year Closed");
                return false;
            }

            //check if is after lock date
            bool bIsAfter = false;
            bool bRequirePassword = false;
            bool bGSTCommitted = false;
            // The single-date lock overload is used, so deleting only depends on where the posting
            // date falls relative to the lock date.
            bIsAfter = isAfterLockDate(sPostDate, out bRequirePassword);
            if (bIsAfter) bIsAfter = isDocumentGstNotCommitted(sDocuType, sDocuNum, out bGSTCommitted);
            else return false;
            if (bIsAfter)
            {
                if (bRequirePassword)
                {
                    if (!verifyPassword("LockPassword")) return false;
                }
                if (bGSTCommitted)
                {
                    if (!verifyPassword("GSTPassword")) return false;
                }
            }
            else return false;
            return true;
        }
        #endregion

        #region is within financial period
        /// <summary>
        /// Finds the company's period row that covers the date and accepts status "O" (open), or
        /// "F" when bFinalise is set. If no period covers the date and the company has periods, it
        /// can create the missing yearly periods, but only going forward.
        /// </summary>
        public static bool isWithinFinancialPeriod(string sDate, bool bFinalise)
        {
            if (sDate == "") return true; //some stored procedure or utility method doesnt require date

            // The date is put into the database string format before being built into the filter
            // on dtStartDate and dtEndDate.
            string sCurDate = JALRABEXDate.DateToDBString(JALRABEXConvert.ToDateTime(sDate), true);
            string sNow = JALRABEXDate.NowFormatted();
            //check if is in current financial year
            PeriodControlDtl bu = new PeriodControlDtl(CurrentAccess.cnPublic);
            bu.WhereFilter = PeriodControlDtl.WhereFilters.VALNOLIAWhereCustom;
            bu.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + escapeSqlLiteral(CurrentAccess.sCompanyCode) + "' AND dtStartDate <= '" + sCurDate + "' AND dtEndDate >= '" + sCurDate + "' ";
            bu.Open(false);
            if (bu.Read())
            {
                if (bu.sStatus == "O") return true;
                if (bu.sStatus == "F" && bFinalise) return true;
                // Status "A", an "F" period without bFinalise, or any other status falls through
                // to return false without a message. The callers then show the closed-period
                // message.
                if (bu.sStatus == "A") return false;
            }
            else
            {
                //get company period
                string sSQL = "SELECT dtStartDate, dtEndDate FROM jalrabexPeriodControlDtl WHERE sCompanyCode = '" + escapeSqlLiteral(CurrentAccess.sCompanyCode) + "' ORDER BY dtStartDate";
                // Listing every period sorted by start date makes the last row the latest period,
                // which new years are added after.
                DataTable dt = getDataTable(sSQL,false);
                if (dt.Rows.Count != 0)
                {
                    if (JALRABEXMessageBox.MsgboxYesNo("Transaction is not within a financial period.\r\nCreate Financial Year?", "Add Financial Year"))
                    {
                        // Only the latest period is used as the base. Dates before it, or in a gap
                        // between existing periods, cannot be filled this way.
                        DataRow dr = dt.Rows[dt.Rows.Count - 1];
                        DateTime dtB = JALRABEXConvert.ToDateTime(sDate);
                        DateTime dt1 = JALRABEXConvert.ToDateTime(dr["dtStartDate"]);
                        DateTime dt2 = JALRABEXConvert.ToDateTime(dr["dtEndDate"]);
                        bool bRun = true;
                        if (dtB > dt2)
                        {
                            // Adds whole years after the last period until one contains the date.
                            // For example, if the last period ends at the end of year N and the
                            // date is in year N+2, two periods are inserted: N+1 and N+2. Each new
                            // period starts the day after the previous end and ends one year after
                            // it.
                            while (bRun)
                            {
                                dt1 = dt2.AddDays(1);
                                dt2 = dt2.AddYears(1);
                                PeriodControlDtl bu2 = new PeriodControlDtl(CurrentAccess.cnPublic);
                                bu2.sCompanyCode = CurrentAccess.sCompanyCode;
                                bu2.dtStartDate = dt1.ToString("yyyy-MM-dd");
                                bu2.dtEndDate = dt2.ToString("yyyy-MM-dd");
                                // New periods are always created open, so the date then passes
                                // without a further check.
                                bu2.sStatus = "O";
                                bu2.dtInsert_dt = sNow;
                                bu2.sInsert_id = CurrentAccess.sUserId;
                                bu2.dtLastUpdate_dt = sNow;
                                bu2.sLastUpdate_id = CurrentAccess.sUserId;
                                bu2.iConcurrency_id = 1;
                                bu2.Insert();

                                // The loop only stops once the date falls inside the new range.
                                // Because dtB was already past the previous end, each step moves
                                // closer to it.
                                if (dtB >= dt1 && dtB <= dt2) bRun = false;
                            }
                            // Returning true here skips re-reading the period table, since the
                            // inserted open period covers the date.
                            return true;
                        }
                        else JALRABEXMessageBox.Show("Transaction is not within a financial period.\r\nPlease go to Company Account Setting to set financial year.", "Financial Year");
                    }
                }
                else
                {
                    JALRABEXMessageBox.Show("Transaction is not within a financial period.\r\nPlease go to Company Account Setting to set financial year.", "Financial Year");
                }
            }
            return false;
        }
        #endregion

        #region lock date
        /// <summary>
        /// Reads the lock settings from the cached period-control row. A missing row or bad value
        /// leaves lock type 0 and a lock date far in the past, so nearly any date passes. A
        /// positive day difference from the lock date counts as after the lock, matching the
        /// "locked on and before" message.
        /// </summary>
        public static bool isAfterLockDate(string sDate, out bool bRequirePassword)
        {
            bRequirePassword = false;

            int iType = 0;
            DateTime dtLockDate = new DateTime(1900,1,1);
            try
            {
                DataRow dr = CurrentAccess.buffer.bfPeriodControl.Data.Rows[0];
                iType = JALRABEXConvert.ToInt32(dr["iType"]);
                dtLockDate = JALRABEXConvert.ToDateTime(dr["dtCloseDate"]);
            }
            catch { }

            DateTime dtDate = JALRABEXConvert.ToDateTime(sDate);
            int nDiff = JALRABEXDate.DateDiff("D", dtLockDate, dtDate);
            if (nDiff > 0) return true;
            else
            {
                // Types 2 and 3 allow a locked date through, but only with the lock password. The
                // caller is told through bRequirePassword.
                if (iType == 2 || iType == 3)
                {
                    bRequirePassword = true;
                    return true;
                }
                // Any other type refuses outright, and this method shows the message itself, so
                // callers only return false.
                JALRABEXMessageBox.Show("Period is locked on and before " + dtLockDate.ToString(CurrentAccess.sDateFormat) + ".\r\nTransaction on " + dtDate.ToString(CurrentAccess.sDateFormat) + " cannot be added, modified or deleted!", "Period Locked");
            }
            return false;
        }

        /// <summary>
        /// Two-date form used for modifications. sDate1 is the new date and sDate2 the date the
        /// transaction was posted on. The transaction passes without a password only when both
        /// dates are after the lock date.
        /// </summary>
        public static bool isAfterLockDate(string sDate1, string sDate2, out bool bRequirePassword)
        {
            bRequirePassword = false;

            int iType = 0;
            DateTime dtLockDate = new DateTime(1900, 1, 1);
            try
            {
                DataRow dr = CurrentAccess.buffer.bfPeriodControl.Data.Rows[0];
                iType = JALRABEXConvert.ToInt32(dr["iType"]);
                dtLockDate = JALRABEXConvert.ToDateTime(dr["dtCloseDate"]);
            }
            catch { }
            
            DateTime dtDate1 = JALRABEXConvert.ToDateTime(sDate1);
            int nDiff1 = JALRABEXDate.DateDiff("D", dtLockDate, dtDate1);
            DateTime dtDate2 = JALRABEXConvert.ToDateTime(sDate2);
            int nDiff2 = JALRABEXDate.DateDiff("D", dtLockDate, dtDate2);
            if (nDiff1 > 0 && nDiff2 > 0) return true; //allow to modify if the original trans and trans to be modified is after lock date
            else
            {
                // Type 1 also lets a transaction posted inside the locked period be moved to a
                // date after the lock, with no password.
                if (iType == 1 && nDiff1 > 0 && !(nDiff2 > 0)) return true;
                else if (iType == 2 || iType == 3)
                {
                    bRequirePassword = true;
                    return true;
                }
                else
                {
                    // Same-day dates get the plain locked-date message. Different dates get one
                    // that names both the posted date and the date it was being changed to.
                    if (dtDate1.ToString("yyyy-MM-dd") == dtDate2.ToString("yyyy-MM-dd")) JALRABEXMessageBox.Show("Period is locked on and before " + dtLockDate.ToString(CurrentAccess.sDateFormat) + ".\r\nTransaction on " + dtDate2.ToString(CurrentAccess.sDateFormat) + " cannot be added, modified or deleted!", "Period Locked");
                    else JALRABEXMessageBox.Show("Period is locked on and before " + dtLockDate.ToString(CurrentAccess.sDateFormat) + ".\r\nTransaction posted on " + dtDate2.ToString(CurrentAccess.sDateFormat) + " cannot be modified to " + dtDate1.ToString(CurrentAccess.sDateFormat), "Period Locked");
                }
            }
            return false;
        }
        #endregion
        
        #region gst committed
        /// <summary>
        /// The name is read as "not committed": true means the change may go on. A document counts
        /// as GST-committed if the query returns any row. bRequirePassword is set instead of
        /// refusing when the AllowGstEdit default permits edits.
        /// </summary>
        public static bool isDocumentGstNotCommitted(string sDocuType, string sDocuNum, out bool bRequirePassword)
        {
            bRequirePassword = false;

            string sSQL;
            // With the GST-optimised setting, a document is committed when it has GST lines dated
            // on or before the company's GST lock date.
            if (CurrentAccess.isGstOptimise)
            {
                DateTime dtGst = GetGstLockDate(CurrentAccess.sCompanyCode);
                sSQL = "SELECT sDocuNum AS nAmt FROM jalrabexGLTax";
                sSQL = sSQL + Environment.NewLine + "WHERE sCompanyCode = '" + escapeSqlLiteral(CurrentAccess.sCompanyCode) + "'";
                sSQL = sSQL + Environment.NewLine + "AND sDocuType = '" + escapeSqlLiteral(sDocuType) + "' AND sDocuNum = '" + escapeSqlLiteral(sDocuNum) + "' AND dtGstDate <= '" + dtGst.ToString("yyyy-MM-dd") + "'";
                sSQL = sSQL + Environment.NewLine + "GROUP BY sCompanyCode, sDocuType, sDocuNum";
            }
            else
            {
                // Otherwise a document is committed when its ledger lines carry an sF5Date and
                // their nGLLAmt values do not sum to zero. The alias on the selected column does
                // not matter, because only the row count is used.
                sSQL = "SELECT sDocuNum AS nAmt FROM jalrabexGL";
                sSQL = sSQL + Environment.NewLine + "WHERE sCompanyCode = '" + escapeSqlLiteral(CurrentAccess.sCompanyCode) + "'";
                sSQL = sSQL + Environment.NewLine + "AND sDocuType = '" + escapeSqlLiteral(sDocuType) + "' AND sDocuNum = '" + escapeSqlLiteral(sDocuNum) + "' AND sF5Date IS NOT NULL";
                sSQL = sSQL + Environment.NewLine + "GROUP BY sCompanyCode, sDocuType, sDocuNum";
                sSQL = sSQL + Environment.NewLine + "HAVING SUM(nGLLAmt) <> 0";
            }
            DataTable dt = getDataTable(sSQL,false);
            // Only the presence of a row matters here. Its values are never read.
            if (dt.Rows.Count != 0)
            {
                if (JALRABEXConvert.ToBoolean(CurrentAccess.drSystemDefault["AllowGstEdit"]))
                    bRequirePassword = true;
                else
                {
                    JALRABEXMessageBox.Show("Transaction has already been commited.\r\nTransaction cannot be added, modified or deleted!", "GST Committed");
                    return false;
                }
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Only credit-limit type "AC" is enforced. The outstanding figure combines the partner's
        /// balance on category '12' accounts in the ledger summary (debits positive, credits
        /// negative) with the totals in the current grid. Any error along the way, including a
        /// missing partner or unreadable XML, lets the transaction through.
        /// </summary>
        public static bool validateWithinCreditLimit(string sBP, DataGridView grd, string sDocuType, string sDocuNum)
        {
            try
            {
                DataRow dr = CurrentAccess.buffer.bfBP.getRowByPK(sBP);

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(string.Concat(dr["sBPInfoCXml"]));
                string sCreditLimitType = "";
                try
                {
                    // A missing element throws here and leaves the type blank, which turns the
                    // check off.
                    sCreditLimitType = doc.GetElementsByTagName("CreditLimitType")[0].InnerText;
                }
                catch { }
                decimal nCreditLimit = 0M;
                try
                {
                    nCreditLimit = JALRABEXConvert.ToDecimal(doc.GetElementsByTagName("CreditLimit")[0].InnerText);
                }
                catch { }
                // A blank type or a zero limit means no limit is set.
                if (sCreditLimitType == "" || nCreditLimit == 0M) return true;

                decimal nOutstandingAmt = 0M;
                if (sCreditLimitType == "AC")
                {
                    string sSQL = "SELECT SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS Amt FROM jalrabexGLSummary gl";
                    sSQL = sSQL + Environment.NewLine + "LEFT OUTER JOIN jalrabexChart c ON gl.sChartCode = c.sChartCode";
                    sSQL = sSQL + Environment.NewLine + "WHERE gl.sCompanyCode = '" + escapeSqlLiteral(CurrentAccess.sCompanyCode) + "' AND sBPcode = '" + escapeSqlLiteral(sBP) + "' AND sCategoryCode = '12'";
                    // When editing, the document's own ledger entries are left out, so its old
                    // amount is not counted together with the new grid amount.
                    if (sDocuNum != "") sSQL = sSQL + Environment.NewLine + "AND NOT (sDocuType = '" + escapeSqlLiteral(sDocuType) + "' AND sDocuNum = '" + escapeSqlLiteral(sDocuNum) + "')"; //if update, remove current transaction for outstanding calculation
                    DataTable dt = getDataTable(sSQL,false);
                    foreach (DataRow dr2 in dt.Rows) nOutstandingAmt += JALRABEXConvert.ToDecimal(dr2["Amt"]);

                    //if journal, may contains debtor/creditor
                    try
                    {
                        // The grid's DetailATotal values are added to the ledger balance. With a
                        // limit of 5000, a ledger balance of 4200 and grid totals of 900, the sum
                        // is 5100 and the check fails. A grid without that column is skipped by
                        // the catch.
                        foreach (DataGridViewRow gr in grd.Rows) nOutstandingAmt += JALRABEXConvert.ToDecimal(gr.Cells["DetailATotal"].Value);
                    }
                    catch { }

                    if (nOutstandingAmt > nCreditLimit) return false;
                }
            }
            catch { }
            return true;
        }

        /// <summary>
        /// Warns when any non-remark row uses a tax code other than the company default. It asks
        /// the user whether to save anyway. It returns false only when the user answers No.
        /// </summary>
        public static bool checkDefaultTax(DataGridView dgv)
        {
            if (!CurrentAccess.isCompanyGstRegistered) return true; //if not GST Registered
            string sDefaultTax = string.Concat(CurrentAccess.drSystemDefault["DefaultTax"]);
            string sWarning = string.Concat(CurrentAccess.drSystemDefault["WarningTax"]);
            // No default tax, or WarningTax set to "0", turns the warning off.
            if (sDefaultTax == "" || sWarning == "0") return true;

            string sRow = "";
            foreach (DataGridViewRow dr in dgv.Rows)
            {
                if (dr.IsNewRow) continue;
                string sItem = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)dr.Cells["DetailItem"]);
                // Remark lines are text-only, so their tax code is not compared.
                if (isItemRemark(sItem)) continue;

                string sTax = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)dr.Cells["DetailTax"]);
                // A row with no tax selected also differs from the default, and is listed with an
                // empty code after its 1-based row number.
                if (sTax != sDefaultTax) sRow = sRow + Environment.NewLine + (dr.Index + 1).ToString() + ": " + sTax;
            }
            if (sRow != "")
            {
                // The warning makes No the default button, so pressing Enter does not save.
                if (MessageBox.Show("The following row(s) tax code is different from the default (" + sDefaultTax + "):" + sRow + Environment.NewLine + "Do you wish to save this transaction?", "Different Tax", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No) return false;
            }
            return true;
        }

        /// <summary>
        /// Asks for the password stored under sTag in the company's other properties and compares
        /// it with what the user types. When no password is configured, it returns true without
        /// asking.
        /// </summary>
        public static bool verifyPassword(string sTag)
        {
            Default bu = new Default(CurrentAccess.cnPublic);
            bu.sCompanyCode = CurrentAccess.sCompanyCode;
            bu.WhereFilter = Default.WhereFilters.sCompanyCode;
            bu.Open(false);
            bu.Read();
            string sPassword="";
            try
            {
                XmlDocument doc = new XmlDocument();
                // The stored properties are a run of sibling elements. Wrapping them in one root
                // element lets them load as a single XML document.
                doc.LoadXml("<Property>" + bu.sOtherProperties + "</Property>");
                // If the XML fails to load or has no such tag, the password stays empty, which
                // lets the action through.
                if (doc.GetElementsByTagName(sTag).Count != 0) sPassword = doc.GetElementsByTagName(sTag)[0].InnerText;
            }
            catch { }
            if (sPassword != "")
            {
                string sTitle = "";
                if (sTag == "LockPassword") sTitle = "Edit of Lock Transaction";
                else if (sTag == "GSTPassword") sTitle = "Edit of GST Committed Transaction";
                else if (sTag == "UncommitPassword") sTitle = "Uncommit GST";
                // The stored value is decrypted before comparison. The comparison is exact and
                // case-sensitive.
                sPassword = JALRABEXEncrypt.Decrypt(sPassword);

                InputDialog d = new InputDialog(sTitle, "Enter authorisation password" + Environment.NewLine + "If you do not have the password please check with your admin.",true);
                d.StartPosition = FormStartPosition.CenterScreen;
                d.ShowDialog();
                // Closing or cancelling the dialog counts as failure, the same as a wrong
                // password, but without the invalid-password message.
                if (d.DialogResult == DialogResult.OK)
                {
                    if (sPassword != d.Value)
                    {
                        JALRABEXMessageBox.Show("Invalid Password", "Invalid Password");
                        return false;
                    }
                }
                else return false;
            }
            return true;
        }

        /// <summary>
        /// Cuts a description to its first line and then to at most 100 characters. "Rent\r\nMarch"
        /// becomes "Rent".
        /// </summary>
        public static string shortGLDescription(string sDesc)
        {
            string s = sDesc;
            int n = s.IndexOf(Environment.NewLine);
            if (!(n<0))s = s.Substring(0,n);
            if (s.Length > 100) s = s.Substring(0, 100);
            return s;
        }

        /// <summary>
        /// Adds "AND " in front of a non-empty job filter so it can be appended to an existing
        /// WHERE clause. An empty job gives an empty string, so nothing is appended.
        /// </summary>
        public static string getAndJob(string sJob, bool isCode)
        {
            string s = getJobCondition(sJob, isCode, false);
            if (s != "") s = "AND " + s;
            return s;
        }
        /// <summary>
        /// Same filter, but starting with "WHERE " for a query that has no conditions yet.
        /// </summary>
        public static string getWhereJob(string sJob, bool isCode)
        {
            string s = getJobCondition(sJob, isCode, false);
            if (s != "") s = "WHERE " + s;
            return s;
        }
        private static string getJobCondition(string sJob, bool isCode, bool isWhere)
        {
            string s = "";
            // The marker "|NOJOB|!" selects rows with no job at all, covering both NULL and empty
            // job codes.
            if (sJob == "|NOJOB|!") s = "ISNULL(sJobCode, '') = '' ";
            else if (sJob != "")
            {
                // With isCode set, the job text is turned into a LIKE condition by
                // ToSQLLikeString. Otherwise it is an exact match on the quoted job code.
                if (isCode) s = "sJobCode "+ JALRABEXConvert.ToSQLLikeString(sJob);
                else s = "sJobCode = '" + escapeSqlLiteral(sJob) + "' ";
            }
            return s;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil. Null is treated as an empty string.
        /// </summary>
        private static string escapeSqlLiteral(string sValue)
        {
            return (sValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Builds the main window title from company code and name, the GST country when
        /// registered, the user, a template-user note, the connection, and the product version.
        /// Hosted installs show the database user ID instead of the server and database names.
        /// </summary>
        public static string getSystmMainTitle()
        {
            string s = CurrentAccess.sCompanyCode + " - " + CurrentAccess.sCompanyName;
            if (CurrentAccess.isCompanyGstRegistered) s = s + " (" + CurrentAccess.sGstCountry + ")";
            s = s + " - " + CurrentAccess.sUserId;
            if (CurrentAccess.isTemplateUser) s += " (Template User - ReadOnly)";

            if (CurrentAccess.isHosting) s = s + " [" + JALRABEXDataBaseConnection.getUserID() + "]";
            else s = s + " [" + JALRABEXDataBaseConnection.getServerName() + "-" + JALRABEXDataBaseConnection.getDataBaseName() + "]";

            // Every "V" in the version string is replaced with "SN", not only a leading one.
            s = s + " [" + JALRABEXVersion.getProductVersion().Replace("V", "SN") + "]";

            return s;
        }
        /// <summary>
        /// Returns the printer saved under sParameter only if it is still among the installed
        /// printers. Otherwise, or when the file or setting is missing, it returns an empty string
        /// so the caller uses its own default.
        /// </summary>
        public static string loadPrinterConfig(string sParameter)
        {
            if (File.Exists(CurrentAccess.sPrinterConfig))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(CurrentAccess.sPrinterConfig);
                if (doc.GetElementsByTagName(sParameter).Count != 0)
                {
                    foreach (string sPrinter in PrinterSettings.InstalledPrinters)
                    {
                        if (doc.GetElementsByTagName(sParameter)[0].InnerText == sPrinter) return doc.GetElementsByTagName(sParameter)[0].InnerText;
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Saves a printer choice under sParameter. An existing element is overwritten. A new
        /// element is appended under the first Printer element. If there is no file yet, one is
        /// created with a Printer root. File permissions are set again after each save.
        /// </summary>
        public static void updatePrinterConfig(string sParameter,string sPrinter)
        {
            XmlDocument doc = new XmlDocument();
            if (File.Exists(CurrentAccess.sPrinterConfig))
            {
                doc.Load(CurrentAccess.sPrinterConfig);
                if (doc.GetElementsByTagName(sParameter).Count != 0) doc.GetElementsByTagName(sParameter)[0].InnerText = sPrinter;
                else
                {
                    XmlNode xn = doc.CreateNode(XmlNodeType.Element, sParameter, null);
                    xn.InnerText = sPrinter;
                    doc.GetElementsByTagName("Printer")[0].AppendChild(xn);
                }
                doc.Save(CurrentAccess.sPrinterConfig);
                setFilePermission(CurrentAccess.sPrinterConfig);
            }
            else
            {
                string s = "<Printer><" + sParameter + ">" +sPrinter + "</" + sParameter + "></Printer>";
                doc.LoadXml(s);
                doc.Save(CurrentAccess.sPrinterConfig);
                setFilePermission(CurrentAccess.sPrinterConfig);
            }
        }
        public static DataSet createEnvelopeDataSet()
        {
            // Ten address-line columns and ten return-address-line columns, numbered 0 to 9.
            return createDataSet(new string[] { 
                "sAddress0", "sAddress1", "sAddress2", "sAddress3", "sAddress4", "sAddress5", "sAddress6", "sAddress7", "sAddress8", "sAddress9",
                "sReturn0", "sReturn1", "sReturn2", "sReturn3", "sReturn4", "sReturn5", "sReturn6", "sReturn7", "sReturn8","sReturn9" });
        }
        /// <summary>
        /// Metadata is treated as the old layout when it parses but has no Alignment element. Text
        /// that cannot be parsed is reported as not old.
        /// </summary>
        public static bool isOldMetaData(string sMetaData)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(sMetaData);
                return doc.GetElementsByTagName("Alignment").Count == 0;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Fills the envelope text from every Content element, using its parent's name. Address
        /// content has its bracketed placeholders replaced from the name and location row. Return
        /// content is copied as it is. A later Content under the same parent overwrites an earlier
        /// one.
        /// </summary>
        public static void getEnvelopeAddress(XmlDocument xml, string sName, DataRow drLoc, out string sAddress, out string sReturn)
        {
            sAddress = "";
            sReturn = "";
            XmlNodeList nodeList = xml.GetElementsByTagName("Content");
            foreach (XmlNode nd in nodeList)
            {
                if (nd.ParentNode.Name == "Address")
                {
                    sAddress = nd.InnerText;
                    sAddress = sAddress.Replace("[Name]", sName);
                    sAddress = sAddress.Replace("[Address1]", string.Concat(drLoc["sBPLocationAddr1"]));
                    sAddress = sAddress.Replace("[Address2]", string.Concat(drLoc["sBPLocationAddr2"]));
                    sAddress = sAddress.Replace("[Address3]", string.Concat(drLoc["sBPLocationAddr3"]));
                    sAddress = sAddress.Replace("[Attn]", string.Concat(drLoc["sBPLocationAttn"]));
                    sAddress = sAddress.Replace("[Tel]", string.Concat(drLoc["sBPLocationContact"]));
                    sAddress = sAddress.Replace("[Fax]", string.Concat(drLoc["sBPLocationFax"]));
                    sAddress = sAddress.Replace("[Email]", string.Concat(drLoc["sBPLocationEmail"])); 
                }
                else if (nd.ParentNode.Name == "Return")
                    sReturn = nd.InnerText;
            }
        }
        /// <summary>
        /// Fetches the cheque alignment from the license server. An empty reply returns false
        /// without changing anything. Otherwise the result of storing the setting is returned.
        /// </summary>
        public static bool downloadChequeSetting()
        {
            string sSetting = JALRABEXLicenseServer.getChequeAlignment();
            if (sSetting == "") return false;
            else return insertChequeSetting(sSetting);
        }
    }
}
