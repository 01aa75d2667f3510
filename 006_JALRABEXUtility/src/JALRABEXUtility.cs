/*
 * Static helpers shared across the application: they turn message codes and SQL Server error texts
 * into user messages, check numbers and dates, build DataTables from column specs, lock or unlock
 * grid cells, and run SQL on the shared connection or on a given connection string. A query may
 * embed blocks wrapped in "{|" and "|}". getMainSql rewrites each block into a SELECT ... INTO a
 * generated #Temp table; the data methods run those statements first, then the rewritten query,
 * and can drop #Temp tables afterwards. Other helpers read cached partner, currency, item, chart
 * and company rows from CurrentAccess, parse partner XML settings, find accounting periods and
 * exchange rates, and convert amounts between currencies. Many lookups catch exceptions and return
 * "", null, 2 or another fallback.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility
{
    public partial class JALRABEXUtility
    {
        #region MessageBox.Show
        /// <summary>
        /// Shows the message with an empty caption unless the code itself sets one.
        /// </summary>
        public static bool ShowMessage(string strCode)
        {
            return ShowMessage(strCode, "");
        }
        /// <summary>
        /// strCode is matched first against exact codes and then by substring against SQL Server
        /// error texts. A code that matches nothing is shown word for word as the message. Always
        /// returns false, so a validating caller can return its result directly as a failed check.
        /// </summary>
        public static bool ShowMessage(string strCode, string strCaption)
        {
            string strMsg = strCode;
            string strCap = strCaption;

            // Exact matches are tested before the Contains checks, so a code equal to one of them
            // never reaches the substring tests. For both DELETE conflict texts, the raw error is
            // appended after a blank line so the blocking constraint stays visible.
            if (strCode == "MANDATORY") strMsg = "Please Input All Mandatory Fields!";
            else if (strCode == "Numeric") strMsg = "Numeric Fields Must Contain Only Numbers";
            else if (strCode == "Date") strMsg = "Date Fields Must Contain Valid Date";
            else if (strCode == "In Use") strMsg = "Document Number Already In Use";
            else if (strCode == "NOT_IMPLEMENT") strMsg = "Function Not Ready!";
            else if (strCode == "IMPORT_NO_CUSTOMER")
            {
                strMsg = "Please Select Customer First!";
                // Only the two import codes override the caption, to "Import"; any caption the
                // caller passed is replaced.
                strCap = "Import";
            }
            else if (strCode == "IMPORT_NO_VENDOR")
            {
                strMsg = "Please Select Vendor First!";
                strCap = "Import";
            }
            else if (strCode == "DEPRECIATION_AC_DUPLICATED") strMsg = "The selected Depreciation Account already used by another Fixed Asset Account." + "\n\n" + "Please select another Depreciation Account!";
            else if (strCode == "PAYEE_EMPTY") strMsg = "Payee cannot be Empty." + "\n\n" + "Please input Payee!";
            else if (strCode.Contains("Violation of UNIQUE KEY constraint")) strMsg = "Code had been used!";
            else if (strCode.Contains("The DELETE statement conflicted with the REFERENCE constraint")) strMsg = "Unable to delete. Code is in use!" + Environment.NewLine + Environment.NewLine + strCode;
            else if (strCode.Contains("The DELETE statement conflicted with the SAME TABLE REFERENCE constraint")) strMsg = "Unable to delete. Code is in use!" + Environment.NewLine + Environment.NewLine + strCode;
            else if (strCode == "AMOUNT NOT EQUAL") strMsg = "Bank Amount and Transaction Amount Not Equal";
            else if (strCode == "TAX PERCENT NOT EQUAL") strMsg = "Input and Output Tax Percentage Not Equal";

            JALRABEXMessageBox.Show(strMsg, strCap);

            return false;
        }
        #endregion

        #region Validation
        public static bool IsNumeric(string NumToValidate)
        {
            decimal nResult;
            CultureInfo culture = new CultureInfo("en-US", true);
            // Parses with the en-US number format and NumberStyles.Any, so "1,234.50", "$12",
            // "(5)" and "1e3" all count as numeric whatever the machine culture is. Null or empty
            // text returns false.
            return decimal.TryParse(NumToValidate, NumberStyles.Any, culture.NumberFormat, out nResult);
        }

        public static bool IsDateTime(string DateToValidate)
        {
            DateTime dtResult;
            // Uses the current culture's date formats, so the same text can pass on one machine
            // and fail on another with different regional settings.
            return DateTime.TryParse(DateToValidate, out dtResult);
        }
        #endregion

        #region DataSet
        /// <summary>
        /// The DataSet holds a single table, built by createDataTable, as Tables[0].
        /// </summary>
        public static DataSet createDataSet(params string[] strColumnName)
        {
            DataSet ds = new DataSet();
            DataTable dt = createDataTable(strColumnName);
            ds.Tables.Add(dt);
            return ds;
        }
        /// <summary>
        /// Each spec is either a plain column name or "name|TypeName", where the type is resolved
        /// as "System." + TypeName. For example, "nAmount|Decimal" makes a decimal column nAmount,
        /// while "sCode" stays a string column. With no specs, one column named "Null" is added, so
        /// the table always has at least one column.
        /// </summary>
        public static DataTable createDataTable(params string[] strColumnName)
        {
            DataTable dt = new DataTable();
            if (strColumnName.Length != 0)
            {
                int position;

                foreach (string fieldName in strColumnName)
                {
                    position = fieldName.IndexOf('|');
                    // position >= 1 requires a non-empty name before the bar. A spec that starts
                    // with "|" or has no bar is added whole as the column name.
                    if (position >= 1)
                    {
                        dt.Columns.Add(fieldName.Substring(0, position));
                        dt.Columns[fieldName.Substring(0, position)].DataType = Type.GetType("System." + fieldName.Substring(position + 1));
                    }
                    else
                        dt.Columns.Add(fieldName);
                }
            }
            else
                dt.Columns.Add("Null");

            return dt;
        }
        #endregion

        #region DataGridView

        /// <summary>
        /// The value is cleared before the cell is locked, so a cell made read-only is emptied.
        /// Combo cells are cleared through JALRABEXCombobox instead of Value. Making a cell
        /// editable leaves its value as it is.
        /// </summary>
        public static void setGrdCellReadOnlyClear(DataGridViewCell cell, bool readOnly)
        {
            if (readOnly)
            {
                if (cell is DataGridViewCustomColumn.ccComboBoxCell)
                    JALRABEXCombobox.SetSelectedValue((DataGridViewCustomColumn.ccComboBoxCell)cell, "");
                else
                    cell.Value = "";
            }

            setGrdCellReadOnly(cell, readOnly);
        }
        /// <summary>
        /// Read-only cells are shown light green and editable ones white. This colour is the only
        /// visual cue set here.
        /// </summary>
        public static void setGrdCellReadOnly(DataGridViewCell cell, bool readOnly)
        {
            cell.ReadOnly = readOnly;
            if (readOnly) cell.Style.BackColor = System.Drawing.Color.LightGreen;
            else cell.Style.BackColor = System.Drawing.Color.White;

        }
        /// <summary>
        /// Does nothing when the company is not GST registered, leaving the GST cell unchanged.
        /// Otherwise a tax code whose percentage is 0 locks the GST cell, and any other percentage
        /// unlocks it. cTax must be a ccComboBoxCell for the cast to succeed.
        /// </summary>
        public static void setGrdTaxCellReadOnly(DataGridViewCell cTax, DataGridViewCell cGst)
        {
            if (!CurrentAccess.isCompanyGstRegistered) return;
            string sTax = JALRABEXCombobox.GetSelectedValueString((DataGridViewCustomColumn.ccComboBoxCell)cTax);
            decimal nTax = getTaxPercentage(sTax);

            if (nTax == 0) setGrdCellReadOnly(cGst, true);
            else setGrdCellReadOnly(cGst, false);
        }

        /// <summary>
        /// The UOM cell becomes editable only once an item code is selected. An empty selection
        /// locks it without clearing its value.
        /// </summary>
        public static void setGrdUOMCellReadOnly(DataGridViewCell cCode, DataGridViewCell cUOM)
        {
            string sCode = JALRABEXCombobox.GetSelectedValueString((DataGridViewCustomColumn.ccComboBoxCell)cCode);
            if (sCode == "") setGrdCellReadOnly(cUOM, true);
            else setGrdCellReadOnly(cUOM, false);
        }

        /// <summary>
        /// Finds the item in dtItem by sItemCode, with sItem escaped for the filter. Only the first
        /// match is read and an empty result is not handled, so sItem must exist in dtItem.
        /// </summary>
        public static void setGrdChartCellReadOnly(DataTable dtItem, string sItem, DataGridViewCell cChart, bool isAP)
        {
            DataRow[] row = dtItem.Select("sItemCode='" + convertStringtoSQL(sItem) + "'");
            bool isItemGroupChartEdit = JALRABEXConvert.ToBoolean(row[0]["isItemGroupChartEdit"]);

            //if inventory,select AP stock,chart code cannot change
            if(isAP)
            {
                // For AP entries, an inventory item group forces the chart cell read-only even
                // when its group allows chart editing.
                bool isItemGroupInventory = JALRABEXConvert.ToBoolean(row[0]["isItemGroupInventory"]);
                if (isItemGroupInventory) isItemGroupChartEdit = false;
            }

            setGrdCellReadOnly(cChart, !isItemGroupChartEdit);
        }
		
		/// <summary>
		/// Resolves the item to its group through getItemGroup, then reads the two group flags from
		/// the cached item-group buffer. Any failure, such as no group row, falls back to not
		/// editable and not inventory, which locks the chart cell. Unlike the DataTable overload,
		/// this one also clears a locked chart cell.
		/// </summary>
		public static void setGrdChartCellReadOnly(DataGridViewCell cItem, DataGridViewCell cChart, bool isAP)
        {
            string sItem = JALRABEXCombobox.GetSelectedValueString((DataGridViewCustomColumn.ccComboBoxCell)cItem);
            string sItemGroup = getItemGroup(sItem);
            bool isEdit;
            bool isItemInventory;
            try
            {
                DataRow[] row = CurrentAccess.buffer.bfItemGroup.Data.Select("sItemGroupCode = '" + sItemGroup + "'");
                isEdit = JALRABEXConvert.ToBoolean(row[0]["isItemGroupChartEdit"]);
                isItemInventory = JALRABEXConvert.ToBoolean(row[0]["isItemGroupInventory"]);
            }
            catch
            {
                isEdit = false;
                isItemInventory = false; ;
            }
            //if inventory,select AP stock,chart code cannot change
            if(isAP & isItemInventory & isEdit) isEdit = false;

            // When the cell is locked, the chart selection is cleared before it is set read-only;
            // the editable branch keeps the current chart.
            if (!isEdit)
            {
                JALRABEXCombobox.SetSelectedValue((DataGridViewCustomColumn.ccComboBoxCell)cChart, "");
                setGrdCellReadOnly(cChart, true);
            }
            else setGrdCellReadOnly(cChart, false);
        }

        /// <summary>
        /// Item cost is editable only for items that isItemInventory reports as inventory. The row
        /// must have cells named DetailItem and DetailItemCost.
        /// </summary>
        public static void setGrdStockCellReadOnly(DataGridViewRow grdRow)
        {
            string sItem = JALRABEXCombobox.GetSelectedValueString((DataGridViewCustomColumn.ccComboBoxCell)grdRow.Cells["DetailItem"]);
            JALRABEXUtility.setGrdCellReadOnly(grdRow.Cells["DetailItemCost"], !isItemInventory(sItem));
        }
        #endregion

        #region sql query
        /// <summary>
        /// Runs the temp-table statements produced by getMainSql on the shared connection, then the
        /// rewritten main query. If the main query fails, its message is shown and null is
        /// returned; errors in the earlier statements are not caught here. Temp tables are dropped
        /// only when hasTempTable is true, and errors while dropping are ignored.
        /// </summary>
        public static DataTable getDataTable(string sSql, bool hasTempTable = false)
        {
            List<string> lstQuery = new List<string>();
            string sSqlNew = getMainSql(sSql, lstQuery);

            // These statements must run first and on the same connection, because #Temp tables
            // belong to the session and the main query refers to them by name.
            foreach (string sNewSql in lstQuery)
                VALNOLIAUtility.executeSqlQuery(sNewSql, CurrentAccess.cnPublic);

            DataTable dt = null;
            try
            {
                dt = VALNOLIAUtility.getDataTable(sSqlNew, CurrentAccess.cnPublic);
            }
            catch (Exception ex)
            {
                JALRABEXMessageBox.Show(ex.Message);
            }
            try
            {
                if (hasTempTable)
                    dropTempTable(CurrentAccess.cnPublic);
            }
            catch
            {
                //do nothing
            }

            return dt;
        }

        /// <summary>
        /// Same flow as getDataTable but with no catch, so an error in the main query reaches the
        /// caller instead of a message box.
        /// </summary>
        public static DataSet getDataSet(string sSql, bool hasTempTable = false)
        {
            List<string> lstQuery = new List<string>();
            string sSqlNew = getMainSql(sSql, lstQuery);

            foreach (string sNewSql in lstQuery)
                VALNOLIAUtility.executeSqlQuery(sNewSql, CurrentAccess.cnPublic);

            DataSet ds = VALNOLIAUtility.getDataSet(sSqlNew, CurrentAccess.cnPublic);
            if (hasTempTable)
                dropTempTable(CurrentAccess.cnPublic);

            return ds;
        }

        /// <summary>
        /// Runs the statement on the shared connection without temp-block rewriting.
        /// </summary>
        public static void executeSqlQuery(string sSql)
        {
            VALNOLIAUtility.executeSqlQuery(sSql, CurrentAccess.cnPublic);
        }

        public static void executeSqlQuery(string sSql, SqlParameter[] parameters)
        {
            VALNOLIAUtility.executeSqlQuery(sSql, CurrentAccess.cnPublic, parameters);
        }

        /// <summary>
        /// Probes #ChartCategory with a COUNT. If the probe throws, for example because the table
        /// does not exist in this session, the method creates the table and inserts one row per
        /// CurrentAccess.CategoryList item. Once created, the table is reused for the rest of the
        /// session and is not refilled if the list changes.
        /// </summary>
        public static void createChartCategoryTable()
        {
            try
            {
                object oResult = VALNOLIAUtility.ExecuteScalar("SELECT COUNT(*) FROM #ChartCategory", CurrentAccess.cnPublic);                
            }
            catch
            {
                // The columns use the collation of jalrabexChart.sCategoryCode so that joins and
                // comparisons against that column do not hit a collation mismatch.
                string sCollation = JALRABEXUtility.getChartCategoryCollation();
                VALNOLIAUtility.executeSqlQuery("Create Table #ChartCategory (sCategoryCode nvarchar(2) COLLATE " + sCollation + ", sCategoryName nvarchar(100) COLLATE " + sCollation + ")", CurrentAccess.cnPublic);
                // A null Value or Text is sent as DBNull.Value, because a SqlParameter whose value
                // is null is treated as not supplied.
                foreach (JALRABEXListItemString item in CurrentAccess.CategoryList)
                    VALNOLIAUtility.executeSqlQuery("INSERT INTO #ChartCategory VALUES(@CategoryCode, @CategoryName)", CurrentAccess.cnPublic,
                        new SqlParameter[] { new SqlParameter("@CategoryCode", (object)item.Value ?? DBNull.Value), new SqlParameter("@CategoryName", (object)item.Text ?? DBNull.Value) });
            }
        }

        /// <summary>
        /// Reads the collation of jalrabexChart.sCategoryCode from sys.columns. If the column or
        /// table is not found, Latin1_General_CI_AI is used.
        /// </summary>
        public static string getChartCategoryCollation()
        {
            string sSql, sResult;
            try
            {
                // Restricts sys.objects to user tables (type 'U') named jalrabexChart and the
                // column to sCategoryCode. When nothing matches, Rows[0] throws, which leads to
                // the fallback collation.
                sSql = "SELECT name, collation_name FROM sys.columns WHERE OBJECT_ID IN (SELECT OBJECT_ID FROM sys.objects WHERE type = 'U' AND name = 'jalrabexChart') AND name = 'sCategoryCode'";
                // Goes through getDataSet, so the query also passes through getMainSql; it has no
                // temp blocks, so it runs unchanged.
                sResult = JALRABEXUtility.getDataSet(sSql, false).Tables[0].Rows[0]["collation_name"].ToString();
            }
            catch
            {
                sResult = "Latin1_General_CI_AI";
            }

            return sResult;
        }

        /// <summary>
        /// Uses a dedicated connection opened from sConnection for the temp statements, the main
        /// query and the drop, so the temp tables live only in this call's session. The connection
        /// is closed and disposed once the result is read.
        /// </summary>
        public static DataTable getDataTable(string sSql, string sConnection, bool hasTempTable = false)
        {
            List<string> lstQuery = new List<string>();
            string sSqlNew = getMainSql(sSql, lstQuery);

            SqlConnection cn = new SqlConnection(sConnection);
            cn.Open();

            foreach (string sNewSql in lstQuery)
                VALNOLIAUtility.executeSqlQuery(sNewSql, cn);

            DataTable dt = VALNOLIAUtility.getDataTable(sSqlNew, cn);
            if (hasTempTable)
                dropTempTable(cn);
            cn.Close();
            cn.Dispose();

            return dt;
        }

        /// <summary>
        /// DataSet counterpart of the connection-string getDataTable, with the same order of steps
        /// on its own connection.
        /// </summary>
        public static DataSet getDataSet(string sSql, string sConnection, bool hasTempTable = false)
        {
            List<string> lstQuery = new List<string>();
            string sSqlNew = getMainSql(sSql, lstQuery);

            SqlConnection cn = new SqlConnection(sConnection);
            cn.Open();

            foreach (string sNewSql in lstQuery)
                VALNOLIAUtility.executeSqlQuery(sNewSql, cn);

            DataSet ds = VALNOLIAUtility.getDataSet(sSqlNew, cn);
            if (hasTempTable)
                dropTempTable(cn);
            
            cn.Close();
            cn.Dispose();

            return ds;
        }

        /// <summary>
        /// Every error, including a bad connection string or failing SQL, is swallowed, so the
        /// caller gets no sign of failure.
        /// </summary>
        public static void executeSqlQuery(string sSql, string sConnection)
        {            
            try
            {
                SqlConnection cn = new SqlConnection(sConnection);
                cn.Open();
                VALNOLIAUtility.executeSqlQuery(sSql, cn);
                cn.Close();
                cn.Dispose();
            }
            catch { }            
        }

        /// <summary>
        /// Lists tempdb tables whose names start with #Temp. SQL Server stores a local temp table
        /// name padded with underscores and a suffix, so the text before the first '_' is the name
        /// the session uses. Names from getMainSql are hex digits with no '_', so the cut keeps the
        /// full generated name. The catch wraps the whole loop, so the first failing DROP ends
        /// cleanup of the remaining tables.
        /// </summary>
        private static void dropTempTable(SqlConnection cn)
        {
            try
            {
                string sSql = "SELECT * FROM tempdb.sys.tables WHERE name LIKE '#Temp%'";
                DataTable dt = VALNOLIAUtility.getDataTable(sSql, cn);
                foreach (DataRow row in dt.Rows)
                {
                    string sTable = string.Concat(row["name"]);
                    sTable = sTable.Substring(0, sTable.IndexOf('_'));
                    VALNOLIAUtility.executeSqlQuery("DROP TABLE " + sTable, cn);
                }
            }
            catch { }
        }

        /// <summary>
        /// Replaces every "{|...|}" block with a generated temp table name and adds, in order, a
        /// SELECT ... INTO statement for each block to lstQuery. Example: "SELECT * FROM {|SELECT a
        /// FROM t|} x" becomes "SELECT * FROM #Temp&lt;hex&gt; x", and "SELECT a INTO
        /// #Temp&lt;hex&gt; FROM t" is queued. Blocks are handled left to right until no "{|"
        /// remains.
        /// </summary>
        private static string getMainSql(string sSql, List<string> lstQuery)
        {
            string sPrefix = "{|";
            string sSuffix = "|}";

            string sNewSql = sSql;

            //Create #ChartCategory temporary table when the query uses it
            if (sNewSql.Contains("#ChartCategory"))
                createChartCategoryTable();

            int iCount = 1;
            while (sNewSql.IndexOf(sPrefix) != -1)
            {
                // A new GUID with its dashes removed gives each block a distinct #Temp name of 32
                // hex digits, so several blocks in one query never share a table.
                Guid id = Guid.NewGuid();
                string sTableName = "#Temp" + id.ToString().Replace("-", "");
                int startPos = sNewSql.IndexOf(sPrefix);
                // endPos is the first "|}" after the opening marker. A block with no closing "|}"
                // makes IndexOf return -1, and the Substring call then throws.
                int endPos = sNewSql.IndexOf(sSuffix, startPos);
                string sFromPart = sNewSql.Substring(startPos, endPos - startPos + sSuffix.Length);
                // Replace swaps every identical occurrence of the block text, so a block repeated
                // word for word maps to one temp table and one queued statement.
                sNewSql = sNewSql.Replace(sFromPart, sTableName);
                sFromPart = sFromPart.Replace(sPrefix, "").Replace(sSuffix, "");
                // INTO is placed before the first whole word "FROM" found in the block, compared
                // without regard to case.
                Match mFrom = Regex.Match(sFromPart, @"\bFROM\b", RegexOptions.IgnoreCase);
                // When the block has no whole-word FROM, iPos is -1 and Insert throws
                // ArgumentOutOfRangeException, so every block must contain a FROM.
                int iPos = mFrom.Success ? mFrom.Index : -1;
                sFromPart = sFromPart.Insert(iPos, "INTO " + sTableName + " ");
                lstQuery.Add(sFromPart);
                iCount++;
            }

            return sNewSql;
        }

        #endregion

        #region Account Period
        /// <summary>
        /// Finds the current company's period whose start and end dates both enclose the reference
        /// date, and returns that period's start or end. Only the first row read is used. With no
        /// matching period, the method returns the fixed year-1900 DateTime, which callers can test
        /// for.
        /// </summary>
        public static DateTime getCompanyAccPeriod(DateTime dtReferDate, bool bStart)
        {
            string sDate = JALRABEXDate.DateToDBString(dtReferDate, true);
            // Single quotes in the company code are doubled because the value is embedded as a SQL
            // literal; the date comes from JALRABEXDate.DateToDBString.
            string sCompany = string.Concat(CurrentAccess.sCompanyCode).Replace("'", "''");
            PeriodControlDtl period = new PeriodControlDtl(CurrentAccess.cnPublic);
            period.WhereFilter = PeriodControlDtlDC.WhereFilters.VALNOLIAWhereCustom;
            period.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sCompany + "' AND dtStartDate <= '" + sDate + "' AND dtEndDate >= '" + sDate + "' ";
            period.Open(false);
            while (period.Read())
            {
                if (bStart)
                    return JALRABEXConvert.ToDateTime(period.dtStartDate);
                else
                    return JALRABEXConvert.ToDateTime(period.dtEndDate);
            }
            return new DateTime(1900, 1, 1);
        }

        public static DateTime getCompanyStartAccPeriod(DateTime dtReferDate)
        {
            return getCompanyAccPeriod(dtReferDate, true);
        }
        public static DateTime getCompanyEndAccPeriod(DateTime dtReferDate)
        {
            return getCompanyAccPeriod(dtReferDate, false);
        }
        #endregion

        #region Company
        /// <summary>
        /// Reads the column from the cached company row; if the row or column is missing and the
        /// read throws, "" is returned. A DBNull value also gives "" through string.Concat.
        /// </summary>
        public static string getGLAdjChartCode()
        {
            try
            {
                return string.Concat(CurrentAccess.drCompany["sChartAdjustment"]);
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Same pattern as getGLAdjChartCode, reading sChartExchange.
        /// </summary>
        public static string getExchangeChartCode()
        {
            try
            {
                return string.Concat(CurrentAccess.drCompany["sChartExchange"]);
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Same pattern, reading sChartExchangeTax.
        /// </summary>
        public static string getCompanyExchangeTax()
        {
            try
            {
                return string.Concat(CurrentAccess.drCompany["sChartExchangeTax"]);
            }
            catch
            {
                return "";
            }
        }
        #endregion
        #region Format - Currency & Decimal
        /// <summary>
        /// Reads sCurrencyDecimals from the cached currency row; any failure gives 2 decimal
        /// places.
        /// </summary>
        public static int getDecimalPlace(string sCurrency)
        {
            try
            {
                DataRow rowC = CurrentAccess.buffer.bfCurrency.getRowByPK(sCurrency);
                return JALRABEXConvert.ToInt32(rowC["sCurrencyDecimals"]);
            }
            catch
            {
                return 2;
            }
        }

        /// <summary>
        /// Builds a custom numeric format with thousands grouping and exactly iDecimal fixed
        /// decimals: 0 gives "#,##0" and 3 gives "#,##0.000". A negative count gives "", which
        /// ToString treats as the general format.
        /// </summary>
        public static string getDecimalFormat(int iDecimal)
        {
            if (iDecimal < 0) return "";

            string sFormat = "#,##0";
            if (iDecimal > 0)
            {
                sFormat = "#,##0.";
                // "#,##0." is 6 characters, so padding to 6 + iDecimal appends exactly iDecimal
                // zeros.
                sFormat = sFormat.PadRight(sFormat.Length + iDecimal, '0');
            }
            return sFormat;
        }

        /// <summary>
        /// Adds a second format section for negative values, which prints them in parentheses with
        /// no minus sign. For example, 2 decimals gives "#,##0.00;(#,##0.00)", so -1234.5 prints as
        /// "(1,234.50)".
        /// </summary>
        public static string getDecimalFormat(int iDecimal, bool isNegative)
        {
            string sFormat = getDecimalFormat(iDecimal);
            if (isNegative)
                sFormat += ";(" + sFormat + ")";

            return sFormat;
        }

        public static string getDecimalFormat(string sCurrency)
        {
            int iDecimal = getDecimalPlace(sCurrency);
            return getDecimalFormat(iDecimal);
        }

        public static string getDecimalFormat(string sCurrency, bool isNegative)
        {
            int iDecimal = getDecimalPlace(sCurrency);
            return getDecimalFormat(iDecimal, isNegative);
        }

        /// <summary>
        /// Uses the currency's decimal places with no negative section, so negative amounts keep a
        /// leading minus.
        /// </summary>
        public static string convertAmountToCurrencyFormat(string sCurrency, decimal nAmt)
        {
            return nAmt.ToString(getDecimalFormat(sCurrency));
        }

        /// <summary>
        /// Both outputs start as "" and stay empty if the currency is not in the cached buffer or
        /// the read throws.
        /// </summary>
        public static void getCurrencyCent(string sCurrency, out string sCent, out string sCents)
        {
            sCent = "";
            sCents = "";

            try
            {
                DataRow[] row = CurrentAccess.buffer.bfCurrency.Data.Select("sCurrencyCode = '" + sCurrency + "'");
                sCent = string.Concat(row[0]["sCurrencyCent"]);
                sCents = string.Concat(row[0]["sCurrencyCents"]);
            }
            catch { }
        }

        #endregion

        #region Exchange - Rate Calculation
        /// <summary>
        /// Returns the Exchange reader positioned on the first rate row for the company and
        /// currency whose From and To dates enclose the given date, or null when there is none.
        /// Quotes in both codes are doubled for the SQL literals.
        /// </summary>
        public static Exchange getExchange(string sCompany, string sCurrency, DateTime dtDate)
        {
            string sDate = JALRABEXDate.DateToDBString(dtDate, true);
            string sCompanySql = string.Concat(sCompany).Replace("'", "''");
            string sCurrencySql = string.Concat(sCurrency).Replace("'", "''");
            Exchange ex = new Exchange(CurrentAccess.cnPublic);
            ex.WhereFilter = ExchangeDC.WhereFilters.ISCDWhereCustom;
            ex.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sCompanySql + "' AND sCurrencyCode = '" + sCurrencySql + "' AND dtExchangeFrom <= '" + sDate + "' AND dtExchangeTo >= '" + sDate + "' ";
            ex.Open(false);
            if (ex.Read())
                return ex;

            return null;
        }

        /// <summary>
        /// The company currency always gets rate 1 without a database lookup. A missing rate row
        /// gives -1, so callers can tell "not found" apart from a real rate.
        /// </summary>
        public static decimal getExchangeRate(string sCurrency, DateTime dtDate)
        {
            decimal nResult = -1;

            if (sCurrency == CurrentAccess.sCompanyCurrency)
                return 1;

            Exchange ex = getExchange(CurrentAccess.sCompanyCode, sCurrency, dtDate);
            if (ex != null)
                nResult = ex.nExchangeRate;

            return nResult;
        }

        public static decimal convertAmountToAccountCurrency(string sCurrency, DateTime dtDate, decimal nExchange, decimal nAmount)
        {
            return convertAmountToAccountCurrency(sCurrency, dtDate, nExchange, nAmount, CurrentAccess.sCompanyCode);
        }

        /// <summary>
        /// Converts a foreign amount to the company currency. The caller's nExchange, not the
        /// stored rate, is first divided by the row's nExchangeMultiply (1 when there is no row).
        /// The amount is then divided by the result when isExchangeDivision is set, and multiplied
        /// by it otherwise. Example: rate 75, multiplier 100 and amount 1000 with no division flag
        /// gives 75/100 = 0.75, then 1000 × 0.75 = 750.
        /// </summary>
        public static decimal convertAmountToAccountCurrency(string sCurrency, DateTime dtDate, decimal nExchange, decimal nAmount, string sCompany)
        {
            // Rounding always uses the decimals of CurrentAccess.sCompanyCurrency, even when
            // sCompany names another company.
            int iCDecimals = getDecimalPlace(CurrentAccess.sCompanyCurrency);

            decimal nEx = nExchange;
            decimal nMult = 1;
            bool isMult = false;

            Exchange ex = getExchange(sCompany, sCurrency, dtDate);
            if (ex != null)
            {
                nMult = ex.nExchangeMultiply;
                isMult = ex.isExchangeDivision;
            }
            nEx = nEx / nMult;
            if (isMult)
                return JALRABEXMath.Round(nAmount / nEx, iCDecimals);
            else
                return JALRABEXMath.Round(nAmount * nEx, iCDecimals);
        }

        /// <summary>
        /// Rounds to the target currency's own decimal places, or to 2 when the currency is
        /// unknown.
        /// </summary>
        public static decimal convertAmountFromAccountCurrency(string sCurrency, DateTime dtDate, decimal nExchange, decimal nAmount)
        {
            int iCDecimals = getDecimalPlace(sCurrency);
            return convertAmountFromAccountCurrency(sCurrency, dtDate, nExchange, nAmount, iCDecimals);
        }

        /// <summary>
        /// The inverse of convertAmountToAccountCurrency: with the division flag set it multiplies,
        /// otherwise it divides, and the result is rounded to iDecimal. Example: 750 at rate 75
        /// with multiplier 100 gives 750 / 0.75 = 1000. The rate row is always looked up for the
        /// current company.
        /// </summary>
        public static decimal convertAmountFromAccountCurrency(string sCurrency, DateTime dtDate, decimal nExchange, decimal nAmount, int iDecimal)
        {
            decimal nEx = nExchange;
            decimal nMult = 1;
            bool isMult = false;

            Exchange ex = getExchange(CurrentAccess.sCompanyCode, sCurrency, dtDate);
            if (ex != null)
            {
                nMult = ex.nExchangeMultiply;
                isMult = ex.isExchangeDivision;
            }
            nEx = nEx / nMult;
            if (isMult)
                return JALRABEXMath.Round(nAmount * nEx, iDecimal);
            else
                return JALRABEXMath.Round(nAmount / nEx, iDecimal);
        }

        //Foreign Currency -> Local Currency -> Foreign Currency
        public static decimal convertAmountFromCurrencyToCurrency(DateTime dtDate,
                                               string sFCurrency, decimal nFExchange,
                                               string sTCurrency, decimal nTExchange, decimal nAmount)
        {
            // Converts in two steps, source currency to company currency and then company currency
            // to target currency, each with its own rate. The amount is rounded twice, first to
            // company decimals and then to target decimals, so the result can differ slightly from
            // a single direct conversion.
            decimal nResult = nAmount;
            nResult = convertAmountToAccountCurrency(sFCurrency, dtDate, nFExchange, nResult);
            nResult = convertAmountFromAccountCurrency(sTCurrency, dtDate, nTExchange, nResult);

            return nResult;
        }
        #endregion

        #region Business Partner
        /// <summary>
        /// Falls back to "" when the partner cannot be read.
        /// </summary>
        public static string getBPName(string sBP)
        {
            return getBPName(sBP, "");
        }
        /// <summary>
        /// sName is returned only when the partner lookup or column read throws. A partner whose
        /// name is DBNull gives "" through string.Concat, not sName.
        /// </summary>
        public static string getBPName(string sBP, string sName)
        {
            try
            {
                DataRow rowBP = CurrentAccess.buffer.bfBP.getRowByPK(sBP);
                return string.Concat(rowBP["sBPName"]);
            }
            catch
            {
                return sName;
            }
        }

        /// <summary>
        /// Returns "" when the partner row or column cannot be read.
        /// </summary>
        public static string getBPUEN(string sBP)
        {
            try
            {
                DataRow rowBP = CurrentAccess.buffer.bfBP.getRowByPK(sBP);
                return string.Concat(rowBP["sBPUEN"]);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// A country code of "SG" returns "", and any other code goes through getCountryName.
        /// Lookup failures also give "".
        /// </summary>
        public static string getBPCountry(string sBP)
        {
            try
            {
                DataRow rowBP = CurrentAccess.buffer.bfBP.getRowByPK(sBP);
                
                string sCountry = string.Concat(rowBP["sBPCountry"]);
                if (sCountry == "SG")
                    return "";

                return getCountryName(sCountry);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Type 1 reads the DefaultLocation with isCustomer true, and type 2 reads it with
        /// isCustomer false. Any other value tries the customer side first and falls back to the
        /// vendor side when that is empty.
        /// </summary>
        public static string getBPAddress(string sBP, int iAddrType)
        {
            string sLocCode = "";

            //iAddrType = 1: Bill To
            //iAddrType = 2: Ship To
            //iAddrType = 0: Auto

            if (iAddrType == 1)
            {
                //Get Bill To
                sLocCode = getBPDefaultValue(sBP, true, "DefaultLocation");
            }
            else if (iAddrType == 2)
            {
                //Get Ship To
                sLocCode = getBPDefaultValue(sBP, false, "DefaultLocation");
            }
            else
            {
                //Bill To First               
                sLocCode = getBPDefaultValue(sBP, true, "DefaultLocation");

                if (sLocCode == "")
                    sLocCode = getBPDefaultValue(sBP, false, "DefaultLocation");
            }

            string sAddr = "";
            try
            {
                // Address lines that are not empty are each followed by a newline. Tel and Fax
                // share one line, which ends in a newline if either is present. A further newline
                // and "Attn : " are always appended, even when the attention field is empty. No
                // matching location makes row[0] throw before anything is added, so "" is
                // returned.
                DataRow[] row = CurrentAccess.buffer.bfBPLocation.Data.Select("sBPCode = '" + sBP + "' AND sBPLocationCode = '" + sLocCode + "'");
                if (string.Concat(row[0]["sBPLocationAddr1"]) != "") sAddr += row[0]["sBPLocationAddr1"] + Environment.NewLine;
                if (string.Concat(row[0]["sBPLocationAddr2"]) != "") sAddr += row[0]["sBPLocationAddr2"] + Environment.NewLine;
                if (string.Concat(row[0]["sBPLocationAddr3"]) != "") sAddr += row[0]["sBPLocationAddr3"] + Environment.NewLine;
                if (string.Concat(row[0]["sBPLocationContact"]) != "") sAddr += "Tel : " + row[0]["sBPLocationContact"] + "   ";
                if (string.Concat(row[0]["sBPLocationFax"]) != "") sAddr += "Fax : " + row[0]["sBPLocationFax"];
                if (string.Concat(row[0]["sBPLocationContact"]) != "" || string.Concat(row[0]["sBPLocationFax"]) != "")
                    sAddr += Environment.NewLine;
                sAddr += Environment.NewLine + "Attn : " + row[0]["sBPLocationAttn"];
            }
            catch { }

            return sAddr;
        }

        public static string getBPAddress(string sBP, string sLocCode)
        {
            string sAddr = "";
            try
            {
                DataRow[] row = CurrentAccess.buffer.bfBPLocation.Data.Select("sBPCode = '" + sBP + "' AND sBPLocationCode = '" + sLocCode + "'");
                if (string.Concat(row[0]["sBPLocationAddr1"]) != "") sAddr += row[0]["sBPLocationAddr1"] + Environment.NewLine;
                if (string.Concat(row[0]["sBPLocationAddr2"]) != "") sAddr += row[0]["sBPLocationAddr2"] + Environment.NewLine;
                if (string.Concat(row[0]["sBPLocationAddr3"]) != "") sAddr += row[0]["sBPLocationAddr3"];
            }
            catch { }

            return sAddr;
        }

        /// <summary>
        /// Returns "" when no location matches the partner and location codes.
        /// </summary>
        public static string getBPAttn(string sBP, string sLocCode)
        {
            try
            {
                DataRow[] row = CurrentAccess.buffer.bfBPLocation.Data.Select("sBPCode = '" + sBP + "' AND sBPLocationCode = '" + sLocCode + "'");
                return string.Concat(row[0]["sBPLocationAttn"]);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the email of the partner's default location on the chosen side, or "" when the
        /// location or row is missing.
        /// </summary>
        public static string getBPEmail(string sBP, bool isCustomer)
        {
            string sLocCode = getBPDefaultValue(sBP, isCustomer, "DefaultLocation");
            try
            {
                DataRow[] row = CurrentAccess.buffer.bfBPLocation.Data.Select("sBPCode = '" + sBP + "' AND sBPLocationCode = '" + sLocCode + "'");
                return string.Concat(row[0]["sBPLocationEmail"]);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Returns null instead of throwing when the partner cannot be read.
        /// </summary>
        public static DataRow getBP(string sBPCode)
        {
            try
            {
                return CurrentAccess.buffer.bfBP.getRowByPK(sBPCode);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// IV, DN and CN are read from the customer settings; any other type uses the vendor
        /// settings. The Group element from the partner XML selects a customer or vendor group row.
        /// The debit and credit columns are read by name as "s" + type + "debit" and "s" + type +
        /// "credit", so "DN" reads sDNdebit and sDNcredit. Any failure returns null.
        /// </summary>
        public static DataRow getBPGroupChart(string sType, string sBPCode)
        {
            //Type = (IV, DN, CN)
            bool isCustomer = false;
            if (sType == "IV" || sType == "DN" || sType == "CN") isCustomer = true;

            try
            {
                DataTable dt = createDataTable(new string[] { "sDebit", "sCredit" });
                DataRow rowBP = CurrentAccess.buffer.bfBP.getRowByPK(sBPCode);
                System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
                if (isCustomer)
                    xdoc.LoadXml(string.Concat(rowBP["sBPInfoCXml"]));
                else
                    xdoc.LoadXml(string.Concat(rowBP["sBPInfoVXml"]));                

                System.Xml.XmlNode ndGroup = xdoc.GetElementsByTagName("Group")[0];
                DataRow rowBPGrp;
                if (isCustomer)
                    rowBPGrp = CurrentAccess.buffer.bfBPCustomerGrp.getRowByPK(ndGroup.InnerText);
                else
                    rowBPGrp = CurrentAccess.buffer.bfBPVendorGrp.getRowByPK(ndGroup.InnerText);

                // The row is added to a new two-column table only so that a DataRow with sDebit
                // and sCredit can be returned; it is separate from the cached buffers.
                DataRow rowTemp = dt.Rows.Add();
                rowTemp["sDebit"] = rowBPGrp["s" + sType + "debit"];
                rowTemp["sCredit"] = rowBPGrp["s" + sType + "credit"];
                return rowTemp;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region Item
        /// <summary>
        /// Returns null instead of throwing when the item cannot be read.
        /// </summary>
        public static DataRow getItemDetail(string sItem)
        {
            try
            {
                return CurrentAccess.buffer.bfItem.getRowByPK(sItem);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null instead of throwing when the chart cannot be read.
        /// </summary>
        public static DataRow getChartDetail(string sChart)
        {
            try
            {
                return CurrentAccess.buffer.bfChart.getRowByPK(sChart);
            }
            catch
            {
                return null;
            }
        }

        #endregion

        #region BPGroup-Item Default Value
        /// <summary>
        /// Loads the partner's customer or vendor XML and returns the inner text of the first
        /// element named sTag, such as "Currency" or "Term". A missing partner, an empty or invalid
        /// XML string, or no such element all give "".
        /// </summary>
        public static string getBPDefaultValue(string sBP, bool isCustomer, string sTag)
        {
            try
            {
                DataRow rowBP = CurrentAccess.buffer.bfBP.getRowByPK(sBP);
                System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
                if (isCustomer)
                    xdoc.LoadXml(string.Concat(rowBP["sBPInfoCXml"]));
                else
                    xdoc.LoadXml(string.Concat(rowBP["sBPInfoVXml"]));

                return xdoc.GetElementsByTagName(sTag)[0].InnerText;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Selects the partner's default location in the combo; an unknown partner selects "".
        /// </summary>
        public static void getBPDefaultLocation(ccComboBox cbo, string sBP, bool isCustomer)
        {
            string sResult = getBPDefaultValue(sBP, isCustomer, "DefaultLocation");
            JALRABEXCombobox.SetSelectedValue(cbo, sResult);
        }

        public static string getBPDefaultLocation(string sBP, bool isCustomer)
        {
            return getBPDefaultValue(sBP, isCustomer, "DefaultLocation");
        }

        /// <summary>
        /// "C" reads customer settings and "V" vendor settings. An empty result, which includes any
        /// other sType, falls back to the company currency.
        /// </summary>
        public static string getBPCurrency(string sBP, string sType)
        {
            string sResult = "";
            if (sType == "C")
                sResult = getBPDefaultValue(sBP, true, "Currency");
            else if (sType == "V")
                sResult = getBPDefaultValue(sBP, false, "Currency");

            if (sResult == "") return CurrentAccess.sCompanyCurrency;
            else return sResult;
        }
        /// <summary>
        /// Returns "" when the company is not GST registered, whatever tax the partner has set.
        /// </summary>
        public static string getBPTax(string sBP, string sType)
        {
            if (!CurrentAccess.isCompanyGstRegistered)
                return "";

            string sResult = "";
            if (sType == "C")
                sResult = getBPDefaultValue(sBP, true, "Tax");
            else if (sType == "V")
                sResult = getBPDefaultValue(sBP, false, "Tax");

           return sResult;
        }
        /// <summary>
        /// An unset or unknown value gives whatever JALRABEXConvert.ToBoolean returns for "".
        /// </summary>
        public static bool getBPInclusive(string sBP, string sType)
        {
            // An sType other than "C" or "V" returns false without reading the partner.
            bool sResult = false;
            if (sType == "C")
                sResult = JALRABEXConvert.ToBoolean(getBPDefaultValue(sBP, true, "InclusiveGst"));
            else if (sType == "V")
                sResult = JALRABEXConvert.ToBoolean(getBPDefaultValue(sBP, false, "InclusiveGst"));

            return sResult;
        }
        /// <summary>
        /// Same C/V pattern; any other sType returns "".
        /// </summary>
        public static string getBPGroup(string sBP, string sType)
        {
            string sResult = "";
            if (sType == "C")
                sResult = getBPDefaultValue(sBP, true, "Group");
            else if (sType == "V")
                sResult = getBPDefaultValue(sBP, false, "Group");

            return sResult;
        }

        /// <summary>
        /// Same C/V pattern reading the Term element; any other sType returns "".
        /// </summary>
        public static string getBPTerms(string sBP, string sType)
        {
            string sResult = "";
            if (sType == "C")
                sResult = getBPDefaultValue(sBP, true, "Term");
            else if (sType == "V")
                sResult = getBPDefaultValue(sBP, false, "Term");

            return sResult;
        }

        /// <summary>
        /// Each document code carries a _D or _C suffix. IV, DN and CN codes go to the customer
        /// chart lookup unchanged. SI, SD and SC go to the vendor lookup under the IV, DN and CN
        /// keys, so "SD_C" looks up the vendor's "DN_C". Unknown codes return "".
        /// </summary>
        public static string getBPChartCode(string sBP, string sDocu)
        {
            switch (sDocu)
            {
                case "IV_D":
                    return getCustomerChartCode(sBP, "IV_D");
                case "IV_C":
                    return getCustomerChartCode(sBP, "IV_C");
                case "DN_D":
                    return getCustomerChartCode(sBP, "DN_D");
                case "DN_C":
                    return getCustomerChartCode(sBP, "DN_C");
                case "CN_D":
                    return getCustomerChartCode(sBP, "CN_D");
                case "CN_C":
                    return getCustomerChartCode(sBP, "CN_C");
                case "SI_D":
                    return getVendorChartCode(sBP, "IV_D");
                case "SI_C":
                    return getVendorChartCode(sBP, "IV_C");
                case "SD_D":
                    return getVendorChartCode(sBP, "DN_D");
                case "SD_C":
                    return getVendorChartCode(sBP, "DN_C");
                case "SC_D":
                    return getVendorChartCode(sBP, "CN_D");
                case "SC_C":
                    return getVendorChartCode(sBP, "CN_C");
                default:
                    return "";
            }
        }

        #endregion
    }
}
