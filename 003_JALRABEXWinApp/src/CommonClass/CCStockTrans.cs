/*
 * Builds SQL Server queries over the stock transaction and stock tables, turns the results into
 * DataSets and shows them in a modal report preview form. The print methods collect report
 * parameters: company, dates, filter text, value format and pipe-delimited extra options. Each one
 * calls one of the get...DS builders for its rows and passes rows and parameters to the print form
 * together with a data source name. The builders splice filter values, the company code from
 * CurrentAccess and date strings directly into the SQL text, and they choose between the insert
 * timestamp and the document date column. getNewStockCardDS and getStockCardDS then walk the
 * returned rows in order to add running balances, so the row order of their queries decides those
 * balances.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using JALRABEX.Utility;

using Microsoft.Reporting.WinForms;

namespace JALRABEX.WinApp.CommonClass
{
    /// <summary>
    /// All members are static and the class holds no fields of its own. The only shared state the
    /// methods read is CurrentAccess: company name and code, date format, company currency and
    /// binary path. Results therefore depend on which company is current when a method runs.
    /// </summary>
    public static class CCStockTrans
    {
        #region Report

        /// <summary>
        /// Shows the stock report named by sRpt with three parameters: Company, Title and
        /// ValueFormat. iSelect picks the date text: 3 writes a From/To pair, 2 writes "As At:",
        /// and any other value adds no date. Item, lot, warehouse and location are appended as
        /// pipe-separated labels only when they are non-empty. An item of 'All', quotes included,
        /// counts as no item filter. dsRpt1 is passed through unchanged, so the caller must have
        /// filled it already.
        /// </summary>
        public static void printStock(string sRpt, int iSelect, DateTime dtTo, string sItem, string sLot, string sWarehouse, string sLocation, DataSet dsRpt1)
        {
            // The array is sized for exactly the three parameters set below. Adding a fourth
            // parameter means enlarging this size; a slot that is never filled stays null.
            ReportParameter[] rpReportParameters = new ReportParameter[3];
            rpReportParameters[0] = new ReportParameter("Company", CurrentAccess.sCompanyName, false);

            string sDate = "";
            // Every segment starts with a pipe, so segments can be joined without checking whether
            // anything came before them. The single leading pipe is removed once all segments are
            // added.
            if (iSelect == 3)
                sDate += "|From " + dtTo.ToString(CurrentAccess.sDateFormat) + " To " + dtTo.ToString(CurrentAccess.sDateFormat);
            else if (iSelect == 2)
                sDate += "|As At: " + dtTo.ToString(CurrentAccess.sDateFormat);

            string sFilter = sDate;
            if(sItem != "" && sItem != "'All'")
                sFilter+= "|Item: " + sItem;
            if (sLot != "")
                sFilter += "|Lot: " + sLot;
            if (sWarehouse != "")
                sFilter += "|Warehouse: " + sWarehouse;
            if (sLocation != "")
                sFilter += "|Location: " + sLocation;

            // Example: iSelect 1, no item, lot "L1" and warehouse "W1" build "|Lot: L1|Warehouse:
            // W1", and the strip below turns this into "Lot: L1|Warehouse: W1". With no date and
            // no filters the title stays empty. The length check keeps Substring from running on
            // an empty string, where it would throw.
            if (sFilter.Length > 0)
            {
                if (sFilter.Substring(0, 1) == "|")
                    sFilter = sFilter.Substring(1);
            }

            rpReportParameters[1] = new ReportParameter("Title", sFilter, false);

            rpReportParameters[2] = new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false);

            // Both printStock overloads pass this same data source name together with the caller's
            // DataSet. Only the report path and the parameters differ between them.
            JALRABEXPrint jalrabexPrint = new JALRABEXPrint(sRpt, "jalrabexStock_dtStock", dsRpt1, rpReportParameters);
            jalrabexPrint.StartPosition = FormStartPosition.CenterScreen;
            // ShowDialog blocks until the user closes the preview, so the method returns only
            // after the report window is gone.
            jalrabexPrint.ShowDialog();
        }

        /// <summary>
        /// Richer form of printStock. The title comes from sReportTitle, and the filter text is
        /// built as bold labels separated by &lt;br&gt; breaks, with single quotes stripped. Extra
        /// report parameters come from sReportOptionParameter. SubTitle combines the type title,
        /// the date text and a "( Filtered )" marker. The window caption is set from sFormTitle and
        /// sReportName.
        /// </summary>
        public static void printStock(string sRpt, string sReportName, string sFormTitle, string sReportTitle, string sTypeTitle, int iSelect, DateTime dtTo, string sItem, string sLot, string sWarehouse, string sLocation, string sReportOptionParameter, DataSet dsRpt1)
        {
            // The marker stays in SubTitle only when at least one filter was given and no
            // IsShowFilter option set to true clears it further down.
            string sFilterString = "( Filtered )";

            List<ReportParameter> rpReportParameters = new List<ReportParameter>();
            rpReportParameters.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));

            // Unlike in the other overload, this date text keeps its leading pipe. With type title
            // T and iSelect 2, SubTitle therefore reads "Type: T |As At: " followed by the date.
            string sDate = string.Empty;

            if (iSelect == 3)
                sDate += "|From " + dtTo.ToString(CurrentAccess.sDateFormat) + " To " + dtTo.ToString(CurrentAccess.sDateFormat);
            else if (iSelect == 2)
                sDate += "|As At: " + dtTo.ToString(CurrentAccess.sDateFormat);

            string sFilter = "";
            
            // Quotes are removed from each value before display, so an item list such as 'A','B'
            // is shown as A,B. An item of 'All' is skipped here, just as the query builders treat
            // it as no item filter.
            if (sItem != "" && sItem != "'All'")
                sFilter += "<b>Item : </b>" + sItem.Replace("'", "");
            if (sLot != "")
                sFilter += "<br><b>Lot : </b>" + sLot.Replace("'", "");
            if (sWarehouse != "")
                sFilter += "<br><b>Warehouse : </b>" + sWarehouse.Replace("'", "");
            if (sLocation != "")
                sFilter += "<br><b>Location : </b>" + sLocation.Replace("'", "");
            
            if (sFilter.Length > 0)
            {
                if (sFilter.Substring(0, 1) == "|")
                    sFilter = sFilter.Substring(1);
            }

            // With no filters the marker is cleared, so an unfiltered report carries no "(
            // Filtered )" note.
            if (string.IsNullOrEmpty(sFilter))
            {
                sFilterString = string.Empty;
            }

            // sReportOptionParameter holds name|value pairs joined by pipes. Each pair is added as
            // a report parameter of that name, except IsShowFilter. That pair instead adds
            // FilterString, carrying the formatted filter text. When its value is TRUE in any
            // letter case, it also removes the marker from SubTitle. Example:
            // "IsShowFilter|true|Mode|A" adds FilterString and Mode = A, and leaves SubTitle
            // without the marker.
            if (sReportOptionParameter != string.Empty)
            {
                string[] arrReportOptionParameter = sReportOptionParameter.Split('|');

                // The loop steps by two and reads index i + 1, so the string must split into an
                // even number of parts. An odd count makes the last read fall past the end of the
                // array and throws IndexOutOfRangeException.
                for (int i = 0; i < arrReportOptionParameter.Length; i += 2)
                {
                    
                    if (arrReportOptionParameter[i] == "IsShowFilter")
                    {
                        if (arrReportOptionParameter[i + 1].ToUpper() == "TRUE")
                        {
                            sFilterString = string.Empty;
                        }

                        // FilterString is added whatever the IsShowFilter value is; only the
                        // marker depends on that value. When no IsShowFilter pair is present, no
                        // FilterString parameter is sent at all.
                        rpReportParameters.Add(new ReportParameter("FilterString", sFilter, false));
                    }
                    else
                        rpReportParameters.Add(new ReportParameter(arrReportOptionParameter[i], arrReportOptionParameter[i + 1], false));
                }

            }

            // Title and SubTitle are added after the option pairs. An option pair with one of
            // these names would therefore put a second parameter of the same name into the list.
            rpReportParameters.Add(new ReportParameter("Title", sReportTitle));
            // The three values are joined with single spaces, so an empty date or marker leaves
            // extra spaces rather than removing its slot.
            rpReportParameters.Add(new ReportParameter("SubTitle", string.Format("Type: {0} {1} {2}", sTypeTitle, sDate, sFilterString)));

            rpReportParameters.Add(new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false));

            JALRABEXPrint jalrabexPrint = new JALRABEXPrint(sRpt, "jalrabexStock_dtStock", dsRpt1, rpReportParameters.ToArray());
            jalrabexPrint.Text = "NorsaVexPrint - " + sFormTitle + " [" + sReportName + "]";
            jalrabexPrint.StartPosition = FormStartPosition.CenterScreen;
            jalrabexPrint.ShowDialog();
        }

        /// <summary>
        /// Stock card print. It gets rows from getNewStockCardDS for dtFrom to dtTo and adds a
        /// GroupType parameter for two report codes. It then adds Company, FromDate, ToDate,
        /// ValueFormat, DateTypeText, Title, the option pairs and SubTitle. Finally it shows
        /// sReportName.rdlc from the Reports folder under CurrentAccess.sBinPath, with data source
        /// "dtStockTransNew". bDocu chooses the date column the query tests, while chkDateChecked
        /// only changes the label text.
        /// </summary>
        public static void printCardNew(string sReportName, string sFormTitle, string sReportTitle, string sTypeTitle,
            string sReportCode, DateTime dtFrom, DateTime dtTo, bool chkDateChecked, bool bDocu,
            int iExclude, string sItem, string sLot, string sWarehouse, string sLocation, bool bOldForm, string sCat1, string sCat2, string sCat3, string sReportOptionParameter)
        {
            // DateToDBString is called with true for the start of the range and false for the end.
            // The strings it returns are compared directly with the chosen date column inside the
            // SQL text.
            DataSet dsTemp = getNewStockCardDS(JALRABEXDate.DateToDBString(dtFrom, true), JALRABEXDate.DateToDBString(dtTo, false),
                sReportCode, bDocu, iExclude, sItem, sLot, sWarehouse, sLocation, bOldForm, sCat1, sCat2, sCat3);

            string sDateTypeText = string.Empty;

            List<ReportParameter> rpReportParameters = new List<ReportParameter>();

            // Only these two codes add GroupType. For every other code, no GroupType parameter is
            // sent.
            switch (sReportCode)
            {
                case "STKD_S0206":
                    rpReportParameters.Add(new ReportParameter("GroupType", "Category2", false));
                    break;
                case "STKD_S0207":
                    rpReportParameters.Add(new ReportParameter("GroupType", "Category3", false));
                    break;
            }

            rpReportParameters.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
            rpReportParameters.Add(new ReportParameter("FromDate", dtFrom.ToString(CurrentAccess.sDateFormat), false));
            rpReportParameters.Add(new ReportParameter("ToDate", dtTo.ToString(CurrentAccess.sDateFormat), false));

            rpReportParameters.Add(new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false));

            // DateTypeText is always added, either as " (Document Date)" or as an empty string.
            // The same suffix is kept in sDateTypeText so that the To date in SubTitle carries it
            // too.
            if (chkDateChecked)
            {
                rpReportParameters.Add(new ReportParameter("DateTypeText", " (Document Date)"));
                sDateTypeText = " (Document Date)";
            }
            else
            {
                rpReportParameters.Add(new ReportParameter("DateTypeText", ""));
            }

            rpReportParameters.Add(new ReportParameter("Title", sReportTitle));

            // This filter and marker block appears in four methods. Changing the format in one of
            // them leaves the other three as they were.
            string sFilterString = "( Filtered )";
            string sFilter = "";

            if (sItem != "" && sItem != "'All'")
                sFilter += "<b>Item : </b>" + sItem.Replace("'", "");
            if (sLot != "")
                sFilter += "<br><b>Lot : </b>" + sLot.Replace("'", "");
            if (sWarehouse != "")
                sFilter += "<br><b>Warehouse : </b>" + sWarehouse.Replace("'", "");
            if (sLocation != "")
                sFilter += "<br><b>Location : </b>" + sLocation.Replace("'", "");
            
            if (sFilter.Length > 0)
            {
                if (sFilter.Substring(0, 1) == "|")
                    sFilter = sFilter.Substring(1);
            }

            if (string.IsNullOrEmpty(sFilter))
            {
                sFilterString = string.Empty;
            }

            // Option pairs are handled as in printStock: name|value pairs are added as parameters,
            // IsShowFilter becomes FilterString, and an odd number of parts throws.
            if (sReportOptionParameter != string.Empty)
            {
                string[] arrReportOptionParameter = sReportOptionParameter.Split('|');

                for (int i = 0; i < arrReportOptionParameter.Length; i += 2)
                {

                    if (arrReportOptionParameter[i] == "IsShowFilter")
                    {
                        if (arrReportOptionParameter[i + 1].ToUpper() == "TRUE")
                        {
                            sFilterString = string.Empty;
                        }

                        rpReportParameters.Add(new ReportParameter("FilterString", sFilter, false));
                    }
                    else
                        rpReportParameters.Add(new ReportParameter(arrReportOptionParameter[i], arrReportOptionParameter[i + 1], false));
                }

            }

            // Example: with type "T", document dates chosen and a filter set, SubTitle reads
            // "Type: T      Date: From <from> To <to> (Document Date) ( Filtered )". Both dates
            // are formatted with CurrentAccess.sDateFormat.
            rpReportParameters.Add(new ReportParameter("SubTitle", string.Format("Type: {0}      Date: From {1} To {2} {3}", sTypeTitle, dtFrom.ToString(CurrentAccess.sDateFormat), dtTo.ToString(CurrentAccess.sDateFormat) + sDateTypeText, sFilterString)));
            // The report file is found by name under the Reports folder of CurrentAccess.sBinPath,
            // so sReportName must be the file name without its .rdlc extension.
            JALRABEXPrint rptStkTran = new JALRABEXPrint(CurrentAccess.sBinPath + @"\Reports\" + sReportName + ".rdlc",
                "dtStockTransNew", dsTemp, rpReportParameters.ToArray());

            rptStkTran.Text = "NorsaVexPrint - " + sFormTitle + " [" + sReportName + "]";
            rptStkTran.StartPosition = FormStartPosition.CenterScreen;
            rptStkTran.ShowDialog();
        }

        /// <summary>
        /// Same flow as printCardNew, but the rows come from getStockSummaryDS. That method returns
        /// one row per item and grouping level, with opening totals and period totals. Here four
        /// report codes add GroupType.
        /// </summary>
        public  static void printCardSummary(string sReportName, string sFormTitle, string sReportTitle, string sTypeTitle,
            string sReportCode, DateTime dtFrom, DateTime dtTo, bool chkDateChecked, bool bDocu,
            int iExclude, string sItem, string sLot, string sWarehouse, string sLocation, bool bOldForm, string sCat1, string sCat2, string sCat3, string sReportOptionParameter)
        {
            DataSet dsTemp = getStockSummaryDS(JALRABEXDate.DateToDBString(dtFrom, true), JALRABEXDate.DateToDBString(dtTo, false),
                sReportCode, bDocu, iExclude, sItem, sLot, sWarehouse, sLocation, bOldForm, sCat1, sCat2, sCat3);

            string sDateTypeText = string.Empty;

            List<ReportParameter> rpReportParameters = new List<ReportParameter>();

            // Each GroupType value matches the grouping getStockSummaryDS builds for the same
            // code. STKD_S0303 groups by lot and warehouse, STKD_S0304 adds location, and
            // STKD_S0306 and STKD_S0307 go down to Category2 and Category3. STKD_S0302 and
            // STKD_S0305 still get grouped rows from the builder but send no GroupType.
            switch (sReportCode)
            {
                case "STKD_S0303":
                    rpReportParameters.Add(new ReportParameter("GroupType", "Warehouse", false));
                    break;
                case "STKD_S0304":
                    rpReportParameters.Add(new ReportParameter("GroupType", "Location", false));
                    break;
                case "STKD_S0306":
                    rpReportParameters.Add(new ReportParameter("GroupType", "Category2", false));
                    break;
                case "STKD_S0307":
                    rpReportParameters.Add(new ReportParameter("GroupType", "Category3", false));
                    break;
            }

            rpReportParameters.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
            rpReportParameters.Add(new ReportParameter("FromDate", dtFrom.ToString(CurrentAccess.sDateFormat), false));
            rpReportParameters.Add(new ReportParameter("ToDate", dtTo.ToString(CurrentAccess.sDateFormat), false));

            rpReportParameters.Add(new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false));

            if (chkDateChecked)
            {
                rpReportParameters.Add(new ReportParameter("DateTypeText", " (Document Date)"));
                sDateTypeText = " (Document Date)";
            }
            else
            {
                rpReportParameters.Add(new ReportParameter("DateTypeText", ""));
            }

            rpReportParameters.Add(new ReportParameter("Title", sReportTitle));

            string sFilterString = "( Filtered )";
            string sFilter = "";

            if (sItem != "" && sItem != "'All'")
                sFilter += "<b>Item : </b>" + sItem.Replace("'", "");
            if (sLot != "")
                sFilter += "<br><b>Lot : </b>" + sLot.Replace("'", "");
            if (sWarehouse != "")
                sFilter += "<br><b>Warehouse : </b>" + sWarehouse.Replace("'", "");
            if (sLocation != "")
                sFilter += "<br><b>Location : </b>" + sLocation.Replace("'", "");
            
            if (sFilter.Length > 0)
            {
                if (sFilter.Substring(0, 1) == "|")
                    sFilter = sFilter.Substring(1);
            }
            if (string.IsNullOrEmpty(sFilter))
            {
                sFilterString = string.Empty;
            }

            // Option pairs are handled as in printStock. The FilterString parameter appears only
            // when IsShowFilter is among them.
            if (sReportOptionParameter != string.Empty)
            {
                string[] arrReportOptionParameter = sReportOptionParameter.Split('|');

                for (int i = 0; i < arrReportOptionParameter.Length; i += 2)
                {

                    if (arrReportOptionParameter[i] == "IsShowFilter")
                    {
                        if (arrReportOptionParameter[i + 1].ToUpper() == "TRUE")
                        {
                            sFilterString = string.Empty;
                        }

                        rpReportParameters.Add(new ReportParameter("FilterString", sFilter, false));
                    }
                    else
                        rpReportParameters.Add(new ReportParameter(arrReportOptionParameter[i], arrReportOptionParameter[i + 1], false));
                }

            }

            // Uses the same subtitle layout as printCardNew, so card and summary reports show an
            // identical date line for the same inputs.
            rpReportParameters.Add(new ReportParameter("SubTitle", string.Format("Type: {0}      Date: From {1} To {2} {3}", sTypeTitle, dtFrom.ToString(CurrentAccess.sDateFormat), dtTo.ToString(CurrentAccess.sDateFormat) + sDateTypeText, sFilterString)));
            // Passes the same data source name as the card print, although the summary rows have a
            // different set of columns.
            JALRABEXPrint rptStkTran = new JALRABEXPrint(CurrentAccess.sBinPath + @"\Reports\" + sReportName + ".rdlc",
                "dtStockTransNew", dsTemp, rpReportParameters.ToArray());

            rptStkTran.Text = "NorsaVexPrint - " + sFormTitle + " [" + sReportName + "]";
            rptStkTran.StartPosition = FormStartPosition.CenterScreen;
            rptStkTran.ShowDialog();
        }

        /// <summary>
        /// Category summary print. Rows come from getStockCategorySummaryDS and are shown under the
        /// data source "dtStockCategory". No GroupType is sent here, because sReportCode fixes the
        /// grouping inside the query builder. That builder handles only STKD_S0401 to STKD_S0403.
        /// </summary>
        public static void printStockCategorySummary(string sReportName, string sFormTitle, string sReportTitle, string sTypeTitle,
            string sReportCode, DateTime dtFrom, DateTime dtTo, bool chkDateChecked, bool bDocu,
            int iExclude, string sItem, string sLot, string sWarehouse, string sLocation, bool bOldForm, string sCat1, string sCat2, string sCat3, string sReportOptionParameter)
        {
            DataSet dsTemp = getStockCategorySummaryDS(JALRABEXDate.DateToDBString(dtFrom, true), JALRABEXDate.DateToDBString(dtTo, false),
                sReportCode, bDocu, iExclude, sItem, sLot, sWarehouse, sLocation, bOldForm, sCat1, sCat2, sCat3);

            string sDateTypeText = string.Empty;

            List<ReportParameter> rpReportParameters = new List<ReportParameter>();

            rpReportParameters.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
            rpReportParameters.Add(new ReportParameter("FromDate", dtFrom.ToString(CurrentAccess.sDateFormat), false));
            rpReportParameters.Add(new ReportParameter("ToDate", dtTo.ToString(CurrentAccess.sDateFormat), false));

            rpReportParameters.Add(new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false));

            if (chkDateChecked)
            {
                rpReportParameters.Add(new ReportParameter("DateTypeText", " (Document Date)"));
                sDateTypeText = " (Document Date)";
            }
            else
            {
                rpReportParameters.Add(new ReportParameter("DateTypeText", ""));
            }

            rpReportParameters.Add(new ReportParameter("Title", sReportTitle));

            string sFilterString = "( Filtered )";
            string sFilter = "";

            if (sItem != "" && sItem != "'All'")
                sFilter += "<b>Item : </b>" + sItem.Replace("'", "");
            if (sLot != "")
                sFilter += "<br><b>Lot : </b>" + sLot.Replace("'", "");
            if (sWarehouse != "")
                sFilter += "<br><b>Warehouse : </b>" + sWarehouse.Replace("'", "");
            if (sLocation != "")
                sFilter += "<br><b>Location : </b>" + sLocation.Replace("'", "");
            
            if (sFilter.Length > 0)
            {
                if (sFilter.Substring(0, 1) == "|")
                    sFilter = sFilter.Substring(1);
            }
            if (string.IsNullOrEmpty(sFilter))
            {
                sFilterString = string.Empty;
            }

            // Option pairs are handled exactly as in the other print methods.
            if (sReportOptionParameter != string.Empty)
            {
                string[] arrReportOptionParameter = sReportOptionParameter.Split('|');

                for (int i = 0; i < arrReportOptionParameter.Length; i += 2)
                {

                    if (arrReportOptionParameter[i] == "IsShowFilter")
                    {
                        if (arrReportOptionParameter[i + 1].ToUpper() == "TRUE")
                        {
                            sFilterString = string.Empty;
                        }

                        rpReportParameters.Add(new ReportParameter("FilterString", sFilter, false));
                    }
                    else
                        rpReportParameters.Add(new ReportParameter(arrReportOptionParameter[i], arrReportOptionParameter[i + 1], false));
                }

            }

            rpReportParameters.Add(new ReportParameter("SubTitle", string.Format("Type: {0}      Date: From {1} To {2} {3}", sTypeTitle, dtFrom.ToString(CurrentAccess.sDateFormat), dtTo.ToString(CurrentAccess.sDateFormat) + sDateTypeText, sFilterString)));
            JALRABEXPrint rptStkTran = new JALRABEXPrint(CurrentAccess.sBinPath + @"\Reports\" + sReportName + ".rdlc",
                "dtStockCategory", dsTemp, rpReportParameters.ToArray());

            rptStkTran.Text = "NorsaVexPrint - " + sFormTitle + " [" + sReportName + "]";
            rptStkTran.StartPosition = FormStartPosition.CenterScreen;
            rptStkTran.ShowDialog();
        }

        /// <summary>
        /// Builds the stock card rows for documents up to sTo. There is one row per item, BP,
        /// document date, document and the grouping columns chosen by sReportCode. All documents
        /// before sFrom fold into one "Balance b/f :" row dated sFrom. Each row carries In/Out,
        /// quantity, DO quantity, quantity without DO (WDOQty) and cost. Running totals are then
        /// added in C#. bDocu makes every date test use dtStockTransDate instead of dtInsert_dt.
        /// </summary>
        public static DataSet getNewStockCardDS(string sFrom, string sTo, string sReportCode, bool bDocu, int iExclude, string sItem, string sLot, string sWarehouse, string sLocation, bool bOldForm, string sCat1, string sCat2, string sCat3)
        {
            string sColumn = "dtInsert_dt";

            if (bDocu)
                sColumn = "dtStockTransDate";

            // sGroupByColumns goes into the SELECT list with aliases and sColumnsName into the
            // outer GROUP BY. Each pair lists the same columns, and they must stay matched,
            // because SQL Server rejects a selected column that is neither grouped nor aggregated.
            // Each branch accepts one S03xx code and one S02xx code. Any other code leaves both
            // empty, giving rows per item and document with lot, warehouse and location summed
            // together.
            string sGroupByColumns = string.Empty;
            string sColumnsName = string.Empty;

            if (sReportCode == "STKD_S0302" || sReportCode == "STKD_S0204")
            {
                sGroupByColumns = "ST.sStockTransLot AS LotNo,";
                sColumnsName = "ST.sStockTransLot,";
            }
            else if (sReportCode == "STKD_S0303" || sReportCode == "STKD_S0202")
            {
                sGroupByColumns = "ST.sStockTransLot AS LotNo,  ST.sWarehouseCode AS Warehouse, ";
                sColumnsName = "ST.sStockTransLot,ST.sWarehouseCode,";
            }
            else if (sReportCode == "STKD_S0304" || sReportCode == "STKD_S0203")
            {
                sGroupByColumns = "ST.sStockTransLot AS LotNo,  ST.sWarehouseCode AS Warehouse,  ST.sStockTransLocation AS Location , ";
                sColumnsName = "ST.sStockTransLot,ST.sWarehouseCode,ST.sStockTransLocation,";
            }
            else if (sReportCode == "STKD_S0305" || sReportCode == "STKD_S0205")
            {
                // From this branch on, the category descriptions come from the C1 to C3 joins in
                // the outer query.
                sGroupByColumns = "ST.sStockTransLot AS LotNo,  ST.sWarehouseCode AS Warehouse,  ST.sStockTransLocation AS Location ,  C1.sItemCatDescription AS Category1,";
                sColumnsName = "ST.sStockTransLot,ST.sWarehouseCode,ST.sStockTransLocation,C1.sItemCatDescription,";
            }
            else if (sReportCode == "STKD_S0306" || sReportCode == "STKD_S0206")
            {
                sGroupByColumns = "ST.sStockTransLot AS LotNo,  ST.sWarehouseCode AS Warehouse,  ST.sStockTransLocation AS Location ,  C1.sItemCatDescription AS Category1, C2.sItemCatDescription AS Category2, ";
                sColumnsName = "ST.sStockTransLot,ST.sWarehouseCode,ST.sStockTransLocation,C1.sItemCatDescription,C2.sItemCatDescription,";
            }
            else if (sReportCode == "STKD_S0307" || sReportCode == "STKD_S0207")
            {
                sGroupByColumns = "ST.sStockTransLot AS LotNo,  ST.sWarehouseCode AS Warehouse,  ST.sStockTransLocation AS Location ,  C1.sItemCatDescription AS Category1, C2.sItemCatDescription AS Category2, C3.sItemCatDescription AS Category3, ";
                sColumnsName = "ST.sStockTransLot,ST.sWarehouseCode,ST.sStockTransLocation,C1.sItemCatDescription,C2.sItemCatDescription,C3.sItemCatDescription,";
            }

            // The inner query joins each transaction to "a". "a" is the row with the highest
            // iStockTrans_id for its company and document among rows dated up to sTo, and that
            // row's date becomes the document date. Documents dated before sFrom get DocuDate
            // sFrom, Document "Balance b/f :" and an empty BP code, so the outer grouping merges
            // them into one opening row. Example: D1 (+10) and D2 (-4), both before sFrom, fold
            // into one "Balance b/f :" row of 6.
            string sSQL = "SELECT ST.sItemCode AS Item,jalrabexItem.sItemDescription AS Description,jalrabexItemDtl.sItemDtlUOM AS UOM, " + Environment.NewLine
            + " B.sBPName AS BP,ST.sCompanyCode AS Company, ST.sBPCode AS BPCode, " + Environment.NewLine
            + sGroupByColumns + Environment.NewLine
            + " ST.DocuDate , ST.Document, " + Environment.NewLine
            + " CASE WHEN SUM(ST.Qty) >= 0 THEN SUM(ST.Qty) END AS [In], " + Environment.NewLine
            + " CASE WHEN SUM(ST.Qty) < 0 THEN SUM(ST.Qty) END * (-1) AS [Out], " + Environment.NewLine
            + " \tSUM(ST.Qty) AS Qty, " + Environment.NewLine
            + " \tSUM(ST.DOQty) AS DOQty, " + Environment.NewLine
            + " \tSUM(ST.Qty) - SUM(ST.DOQty) AS WDOQty, " + Environment.NewLine
            + " \tSUM(ST.TotalCost) AS TotalCost " + Environment.NewLine
            + " \tFROM " + Environment.NewLine
            + " \t( " + Environment.NewLine
            + " \tSELECT a.iStockTrans_id, jalrabexStockTrans.sItemCode ,  " + Environment.NewLine
            + "  \t\t jalrabexStockTrans.sCompanyCode ,  " + Environment.NewLine
            + "        CASE WHEN a." + sColumn + " < '" + sFrom +"' THEN '' " + Environment.NewLine
            + "  \t\t ELSE jalrabexStockTrans.sBPCode END AS sBPCode, " + Environment.NewLine
            + "  \t\t jalrabexStockTrans.sWarehouseCode , jalrabexStockTrans.sStockTransLocation , jalrabexStockTrans.sStockTransLot, " + Environment.NewLine
            + "  \t\t CASE WHEN a." + sColumn + " < '" + sFrom +"' THEN '" + sFrom +"'  " + Environment.NewLine
            + "  \t\t ELSE a." + sColumn +" END AS DocuDate, " + Environment.NewLine
            + "  \t\t CASE WHEN a." + sColumn + " < '" + sFrom +"' THEN 'Balance b/f :' " + Environment.NewLine
            + "  \t\t ELSE jalrabexStockTrans.sStockTransDocu END AS Document, " + Environment.NewLine

            + "  \t\t SUM(jalrabexStockTrans.nStockTransQty) AS Qty, " + Environment.NewLine
            + "  \t\t SUM(jalrabexStockTrans.nStockDOQty) AS DOQty, " + Environment.NewLine

            + "  \t\t SUM(jalrabexStockTrans.nStockTransCost) AS TotalCost " + Environment.NewLine
            + "  \t\t FROM jalrabexStockTrans " + Environment.NewLine
            + " \t\tLEFT OUTER JOIN (SELECT iStockTrans_id, sCompanyCode, sStockTransDocu, " + sColumn  + ", sBPCode " + Environment.NewLine
            + "  \t\t\t\t\tFROM jalrabexStockTrans " + Environment.NewLine
            + "  \t\t\t\t\tWHERE iStockTrans_id IN (SELECT MAX(iStockTrans_id) FROM jalrabexStockTrans " + Environment.NewLine
            + " \t\t\t\t\t\t\t\t\t\t\t\tWHERE jalrabexStockTrans.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' " + Environment.NewLine
            + " \t\t\t\t\t\t\t\t\t\t\t\tAND jalrabexStockTrans." + sColumn + "  <= '" + sTo +"'  " + Environment.NewLine
            + " \t\t\t\t\t\t\t\t\t\t\t\tGROUP BY sCompanyCode, sStockTransDocu)  ) a " + Environment.NewLine
            + "  \t\t\t\t\tON jalrabexStockTrans.sCompanyCode = a.sCompanyCode aND jalrabexStockTrans.sStockTransDocu = a.sStockTransDocu " + Environment.NewLine
            + "  \t\t WHERE jalrabexStockTrans.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' " + Environment.NewLine
            + "  \t\t AND jalrabexStockTrans." + sColumn + "  <= '" + sTo + "' ";

            // iExclude 1 keeps transactions with a non-zero quantity or DO quantity, 2 keeps those
            // with a non-zero cost, and 3 keeps either. Any other value adds no test. The same
            // choice is tested again further down on the outer sums.
            if (iExclude == 1)
                sSQL += Environment.NewLine + "AND (jalrabexStockTrans.nStockTransQty <> 0 OR jalrabexStockTrans.nStockDOQty <> 0) ";
            else if (iExclude == 2)
                sSQL += Environment.NewLine + "AND (jalrabexStockTrans.nStockTransCost <> 0 ) ";
            else if (iExclude == 3)
                sSQL += Environment.NewLine + "AND (jalrabexStockTrans.nStockTransQty <> 0 OR jalrabexStockTrans.nStockDOQty <> 0 OR jalrabexStockTrans.nStockTransCost <> 0) ";

            // With bOldForm, the item text goes through ToSQLLikeString and the result is appended
            // after the column. Otherwise ToSQLInList parses the text as a quoted list for IN.
            if (sItem != "" && sItem != "'All'")
            {
                if (bOldForm)
                {
                    sSQL += "AND jalrabexStockTrans.sItemCode " + JALRABEXConvert.ToSQLLikeString(sItem);
                }
                else
                {
                    sSQL += "AND jalrabexStockTrans.sItemCode IN (" + ToSQLInList(sItem) + ")";
                }
            }

            if (sLot != "")
                sSQL += "AND jalrabexStockTrans.sStockTransLot " + JALRABEXConvert.ToSQLLikeString(sLot);
            if (sWarehouse != "")
                sSQL += "AND jalrabexStockTrans.sWarehouseCode " + JALRABEXConvert.ToSQLLikeString(sWarehouse);
            if (sLocation != "")
                sSQL += "AND jalrabexStockTrans.sStockTransLocation " + JALRABEXConvert.ToSQLLikeString(sLocation);

            // The inner GROUP BY includes a.iStockTrans_id, which has one value per document, so
            // inner rows never mix documents. HAVING then drops documents whose quantity and DO
            // quantity both net to zero, whatever iExclude says.
            sSQL += "    GROUP BY a.iStockTrans_id, jalrabexStockTrans.sItemCode , a." + sColumn + ", " + Environment.NewLine
            + "   \t\t jalrabexStockTrans.sCompanyCode ,  jalrabexStockTrans.sBPCode,  " + Environment.NewLine
            + "   \t\t jalrabexStockTrans.sWarehouseCode , jalrabexStockTrans.sStockTransLocation , jalrabexStockTrans.sStockTransLot , " + Environment.NewLine
            + "   \t\t jalrabexStockTrans.sStockTransDocu \t" + Environment.NewLine
            + "            HAVING SUM(jalrabexStockTrans.nStockTransQty) <> 0 OR SUM(jalrabexStockTrans.nStockDOQty) <> 0 " + Environment.NewLine
            + " \t) ST " + Environment.NewLine
            + " \tLEFT OUTER JOIN jalrabexItem on ST.sItemCode = jalrabexItem.sItemCode " + Environment.NewLine
            + "     LEFT OUTER JOIN jalrabexItemDtl on ST.sItemCode = jalrabexItemDtl.sItemCode AND ST.sCompanyCode = jalrabexItemDtl.sCompanyCode " + Environment.NewLine
            + "     LEFT OUTER JOIN jalrabexItemCat1 AS C1 ON jalrabexItemDtl.sItemCategory1 = C1.sItemCatCode " + Environment.NewLine
            + "     LEFT OUTER JOIN jalrabexItemCat2 AS C2 ON jalrabexItemDtl.sItemCategory2 = C2.sItemCatCode " + Environment.NewLine
            + "     LEFT OUTER JOIN jalrabexItemCat3 AS C3 ON jalrabexItemDtl.sItemCategory3 = C3.sItemCatCode " + Environment.NewLine
            + "     LEFT OUTER JOIN jalrabexBP AS B ON ST.sBPCode = B.sBPCode " + Environment.NewLine
            + "     WHERE 1 =1 ";

            // Category filters test the codes on jalrabexItemDtl in the outer WHERE, so they apply
            // to the folded opening rows as well as to the period documents.
            if (sCat1 != "")
                sSQL += Environment.NewLine + "AND sItemCategory1 " + JALRABEXConvert.ToSQLLikeString(sCat1);

            if (sCat2 != "")
                sSQL += Environment.NewLine + "AND sItemCategory2 " + JALRABEXConvert.ToSQLLikeString(sCat2);

            if (sCat3 != "")
                sSQL += Environment.NewLine + "AND sItemCategory3 " + JALRABEXConvert.ToSQLLikeString(sCat3);

            // In and Out are taken from the sums of this outer group. A non-negative net goes to
            // In and Out is NULL. A negative net is negated into Out and In is NULL. Example: a
            // folded opening of -5 shows In NULL and Out 5, and a net of 0 shows In 0 and Out
            // NULL.
            sSQL += " \tGROUP BY ST.sItemCode,ST.sCompanyCode,ST.sBPCode, B.sBPName,ST.DocuDate,ST.Document, " + Environment.NewLine
            + sColumnsName + Environment.NewLine
             + " \tjalrabexItem.sItemDescription,jalrabexItemDtl.sItemDtlUOM";

            if (iExclude == 1)
                sSQL += Environment.NewLine + "HAVING (SUM(ST.Qty) <> 0 OR SUM(ST.DOQty) <> 0) ";
            else if (iExclude == 2)
                sSQL += Environment.NewLine + "HAVING (SUM(ST.TotalCost) <> 0 ) ";
            else if (iExclude == 3)
                sSQL += Environment.NewLine + "HAVING (SUM(ST.Qty) <> 0 OR SUM(ST.DOQty) <> 0 OR SUM(ST.TotalCost) <> 0) ";

            // Sorting by item and then date lets the loop below keep one running total per item.
            // Documents that share the date sFrom with the opening row have no set order relative
            // to it.
            sSQL += Environment.NewLine + " ORDER BY ST.sItemCode,ST.DocuDate";
            DataSet dsTemp = JALRABEXUtility.getDataSet(sSQL, false);

            // When the result is null or has no table, it is returned as it is, without the two
            // running columns.
            if (dsTemp != null && dsTemp.Tables.Count > 0)
            {
                // Columns added by name alone are string columns, so the running totals are stored
                // as decimal text rather than numbers.
                dsTemp.Tables[0].Columns.Add("RunTQty");
                dsTemp.Tables[0].Columns.Add("RunTQtyWithoutDO");

                string sItem2 = string.Empty;
                decimal dRunTQty;
                decimal dRunTQtyWithoutDO;

                dRunTQty = 0;
                dRunTQtyWithoutDO = 0;
                decimal dQty;
                decimal dQtyWithoutDO;

                dQty = 0;
                dQtyWithoutDO = 0;

                // Totals reset whenever Item changes, so they run per item across every lot,
                // warehouse and location in the row set. Example for one item: Qty 10, -3, 5 with
                // DOQty 0, 2, 0 gives RunTQty 10, 7, 12 and RunTQtyWithoutDO 10, 5, 10.
                foreach (DataRow drTemp in dsTemp.Tables[0].Rows)
                {
                    if (Convert.ToString(drTemp["Item"]) != sItem2)
                    {
                        sItem2 = Convert.ToString(drTemp["Item"]);
                        dRunTQty = 0;
                        dRunTQtyWithoutDO = 0;
                    }

                    // A NULL cell converts to an empty string and is skipped, as is text that does
                    // not parse. The row still receives the total carried over from the rows
                    // before it.
                    if (!string.IsNullOrEmpty(Convert.ToString(drTemp["Qty"])))
                    {
                        if (decimal.TryParse(Convert.ToString(drTemp["Qty"]), out dQty))
                        {
                            dRunTQty = dRunTQty + dQty;
                        }
                    }
                    if (!string.IsNullOrEmpty(Convert.ToString(drTemp["WDOQty"])))
                    {
                        if (decimal.TryParse(Convert.ToString(drTemp["WDOQty"]), out dQtyWithoutDO))
                        {
                            dRunTQtyWithoutDO = dRunTQtyWithoutDO + dQtyWithoutDO;
                        }
                    }

                    drTemp["RunTQty"] = dRunTQty;
                    drTemp["RunTQtyWithoutDO"] = dRunTQtyWithoutDO;
                }
            }


            return dsTemp;
        }

        /// <summary>
        /// Builds the stock summary, with one row per item, or per lot, warehouse, location or
        /// category level chosen by sReportCode. Opening totals BFQty, BFWDOQty and BFTotalCost
        /// cover dates before sFrom. In, Out, Qty, DOQty, WDOQty and TotalCost cover sFrom through
        /// sTo. One detail query is run twice, once per date window, and the two results are added
        /// together.
        /// </summary>
        public static DataSet getStockSummaryDS(string sFrom, string sTo, string sReportCode, bool bDocu, int iExclude, string sItem, string sLot, string sWarehouse, string sLocation, bool bOldForm, string sCat1, string sCat2, string sCat3)
        {
            string sColumn = "dtInsert_dt";

            if (bDocu)
                sColumn = "dtStockTransDate";

            string sGroupByColumns = string.Empty;
            string sGroupByColumnsTable2 = string.Empty;

            // Each code sets the same list in both variables. One goes into the outer SELECT and
            // the other into its GROUP BY, so they must stay equal. Codes outside these six give
            // one row per item, description, UOM and company. STKD_S0305 to STKD_S0307 group by
            // categories without lot, warehouse or location.
            if (sReportCode == "STKD_S0302")
            {
                sGroupByColumns = ",LotNo";
                sGroupByColumnsTable2 = ",LotNo";
            }
            else if (sReportCode == "STKD_S0303")
            {
                sGroupByColumns = ",LotNo,Warehouse";
                sGroupByColumnsTable2 = ",LotNo,Warehouse";
            }
            else if (sReportCode == "STKD_S0304")
            {
                sGroupByColumns = ",LotNo,Warehouse,Location";
                sGroupByColumnsTable2 = ",LotNo,Warehouse,Location";
            }
            else if (sReportCode == "STKD_S0305")
            {
                sGroupByColumns = ",Category1";
                sGroupByColumnsTable2 = ",Category1";
            }
            else if (sReportCode == "STKD_S0306")
            {
                sGroupByColumns = ",Category1,Category2";
                sGroupByColumnsTable2 = ",Category1,Category2";
            }
            else if (sReportCode == "STKD_S0307")
            {
                sGroupByColumns = ",Category1,Category2,Category3";
                sGroupByColumnsTable2 = ",Category1,Category2,Category3";
            }

            // sNotCondition selects dates before sFrom, and sCondition selects sFrom through sTo
            // inclusive. Rows dated after sTo fall in neither window.
            string sNotCondition = " AND jalrabexStockTrans." + sColumn + "  < '" + sFrom + "' ";
            string sCondition = " AND jalrabexStockTrans." + sColumn + "  >= '" + sFrom + "' " + Environment.NewLine
        + " AND jalrabexStockTrans." + sColumn + "  <= '" + sTo + "' ";

            // The detail query ends with the [CustomWhereString] placeholder, placed after the
            // company test and before the filters appended below. Each of the two copies made
            // later therefore gets its own date condition while sharing every other filter. ISNULL
            // turns missing category, warehouse, location and lot values into empty strings in
            // both copies.
            string sDetailSQL = "SELECT jalrabexStockTrans.sItemCode AS Item, jalrabexItem.sItemDescription AS Description, jalrabexItemDtl.sItemDtlUOM AS UOM, " + Environment.NewLine
            + " ISNULL(C1.sItemCatDescription, '') AS Category1, " + Environment.NewLine;
            sDetailSQL += " ISNULL(C2.sItemCatDescription, '') AS Category2, " + Environment.NewLine
            + " ISNULL(C3.sItemCatDescription, '') AS Category3, " + Environment.NewLine
            + " jalrabexStockTrans.sCompanyCode AS Company, ISNULL(jalrabexStockTrans.sWarehouseCode, '') AS Warehouse, " + Environment.NewLine
            + "  ISNULL(jalrabexStockTrans.sStockTransLocation, '') AS Location, ISNULL(jalrabexStockTrans.sStockTransLot, '') AS LotNo , jalrabexStockTrans.sStockTransDocu, jalrabexStockTrans.sStockTransType, " + Environment.NewLine
            + "  SUM(jalrabexStockTrans.nStockTransQty) AS Qty, " + Environment.NewLine
            + "  SUM(jalrabexStockTrans.nStockDOQty) AS DOQty, " + Environment.NewLine
            + "  SUM(jalrabexStockTrans.nStockTransQty) - SUM(jalrabexStockTrans.nStockDOQty) AS WDOQty, " + Environment.NewLine
            + "  SUM(jalrabexStockTrans.nStockTransCost) AS TotalCost " + Environment.NewLine

            + "  FROM jalrabexStockTrans  " + Environment.NewLine
            + "  LEFT OUTER JOIN jalrabexItem on jalrabexStockTrans.sItemCode = jalrabexItem.sItemCode " + Environment.NewLine
            + "  LEFT OUTER JOIN jalrabexItemDtl on jalrabexStockTrans.sItemCode = jalrabexItemDtl.sItemCode AND jalrabexStockTrans.sCompanyCode = jalrabexItemDtl.sCompanyCode " + Environment.NewLine
            + "  LEFT OUTER JOIN jalrabexItemCat1 AS C1 ON jalrabexItemDtl.sItemCategory1 = C1.sItemCatCode " + Environment.NewLine
            + "  LEFT OUTER JOIN jalrabexItemCat2 AS C2 ON jalrabexItemDtl.sItemCategory2 = C2.sItemCatCode " + Environment.NewLine
            + "  LEFT OUTER JOIN jalrabexItemCat3 AS C3 ON jalrabexItemDtl.sItemCategory3 = C3.sItemCatCode " + Environment.NewLine
            + "  LEFT OUTER JOIN jalrabexBP on jalrabexStockTrans.sBPCode = jalrabexBP.sBPCode " + Environment.NewLine
            + "  WHERE jalrabexStockTrans.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' " + Environment.NewLine
            + "  [CustomWhereString] ";

            if (sCat1 != "")
                sDetailSQL += Environment.NewLine + "AND sItemCategory1 " + JALRABEXConvert.ToSQLLikeString(sCat1);

            if (sCat2 != "")
                sDetailSQL += Environment.NewLine + "AND sItemCategory2 " + JALRABEXConvert.ToSQLLikeString(sCat2);

            if (sCat3 != "")
                sDetailSQL += Environment.NewLine + "AND sItemCategory3 " + JALRABEXConvert.ToSQLLikeString(sCat3);

            if (sItem != "" && sItem != "'All'")
            {
                if (bOldForm)
                    sDetailSQL += "AND jalrabexStockTrans.sItemCode " + JALRABEXConvert.ToSQLLikeString(sItem);
                else
                    sDetailSQL += "AND jalrabexStockTrans.sItemCode IN (" + ToSQLInList(sItem) + ")";
            }

            if (sLot != "")
                sDetailSQL += "AND jalrabexStockTrans.sStockTransLot " + JALRABEXConvert.ToSQLLikeString(sLot);
            if (sWarehouse != "")
                sDetailSQL += "AND jalrabexStockTrans.sWarehouseCode " + JALRABEXConvert.ToSQLLikeString(sWarehouse);
            if (sLocation != "")
                sDetailSQL += "AND jalrabexStockTrans.sStockTransLocation " + JALRABEXConvert.ToSQLLikeString(sLocation);

            // Detail rows are grouped per document and transaction type as well as per item, lot,
            // warehouse and location. In and Out in the current half are therefore split on each
            // document's net quantity for that key.
            sDetailSQL += Environment.NewLine + "  GROUP BY jalrabexStockTrans.sItemCode, jalrabexStockTrans.sWarehouseCode, jalrabexStockTrans.sStockTransLocation, jalrabexStockTrans.sStockTransLot, " + Environment.NewLine
            + "  jalrabexItem.sItemDescription, jalrabexItemDtl.sItemDtlUOM , " + Environment.NewLine
            + "  C1.sItemCatDescription, " + Environment.NewLine
            + "  C2.sItemCatDescription, " + Environment.NewLine
            + "  C3.sItemCatDescription, " + Environment.NewLine
            + "  jalrabexStockTrans.sCompanyCode, " + Environment.NewLine
            + "  jalrabexStockTrans.sStockTransDocu, " + Environment.NewLine
            + "  jalrabexStockTrans.sStockTransType ";

            // The current-period half carries zeros in the opening columns and sums the period.
            // Here Out sums the negative quantities and stays negative. Example: documents +8, -3
            // and -2 give In 8, Out -5 and Qty 3.
            string sCurrentTable = " SELECT Item,Description,UOM, Company, Warehouse,Location, LotNo, Category1, Category2, Category3, " + Environment.NewLine
            + " [BFQty] = 0, " + Environment.NewLine
            + " [BFWDOQty] = 0," + Environment.NewLine
            + " [BFTotalCost] = 0, " + Environment.NewLine
             + " SUM( CASE WHEN Qty >= 0 THEN Qty ELSE 0 END) AS [In], " + Environment.NewLine
             + " SUM( CASE WHEN Qty < 0 THEN Qty ELSE 0 END ) AS [Out], " + Environment.NewLine
             + " SUM(QTY) AS [Qty], " + Environment.NewLine
             + " SUM(DOQty) AS DOQty, " + Environment.NewLine
             + " SUM(WDOQty) AS WDOQTY, " + Environment.NewLine
             + " SUM(TotalCost) AS TotalCost " + Environment.NewLine
             + " FROM ( " + Environment.NewLine
             + sDetailSQL.Replace("[CustomWhereString]", sCondition) + Environment.NewLine
             + " ) " + Environment.NewLine
             + " CurrentTable " + Environment.NewLine
             + " GROUP BY Item, Description, UOM,Company,Warehouse,Location,LotNo, Category1, Category2, Category3 ";

            // Both halves list the same columns in the same order. This matters because UNION ALL
            // lines columns up by position, not by name.
            sCurrentTable += Environment.NewLine + " UNION ALL " + Environment.NewLine;

            // The opening half moves the before-sFrom sums into the BF columns and zeros the
            // period columns. Its HAVING drops groups whose opening quantity and opening quantity
            // without DO are both zero, so an opening that has only cost adds nothing from this
            // half.
            sCurrentTable += " SELECT Item,Description,UOM, Company, Warehouse,Location, LotNo, Category1, Category2, Category3, " + Environment.NewLine
            + " [BFQty] = SUM(QTY), " + Environment.NewLine
            + " [BFWDOQty] = SUM(WDOQty), " + Environment.NewLine
            + " [BFTotalCost] = SUM(TotalCost), " + Environment.NewLine
            + " [In] = 0, " + Environment.NewLine
            + " [Out] = 0, " + Environment.NewLine
            + " [Qty] = 0, " + Environment.NewLine
            + " DOQty = 0, " + Environment.NewLine
            + " WDOQTY = 0, " + Environment.NewLine
            + " TotalCost = 0 " + Environment.NewLine
            + "  FROM ( " + Environment.NewLine
            + sDetailSQL.Replace("[CustomWhereString]", sNotCondition) + Environment.NewLine
            + " ) " + Environment.NewLine
            + " BeforeTable " + Environment.NewLine;
            sCurrentTable += "  GROUP BY Item, Description, UOM,Company,Warehouse,Location,LotNo, Category1, Category2, Category3 " + Environment.NewLine;
            sCurrentTable += "  HAVING ( SUM(QTY) <> 0 OR SUM(WDOQty) <> 0) ";

            // The outer query adds the two halves per item and grouping columns. sGroupByColumns
            // starts with a comma and sits after Company in both lists. Example: opening Qty 6 and
            // period movements +8 and -5 give one row with BFQty 6, In 8, Out -5 and Qty 3.
            string sFinalSQL = " SELECT Item,Description,UOM,Company " + Environment.NewLine
                + sGroupByColumns + Environment.NewLine
                + ", SUM([BFQty]) AS [BFQty],SUM([BFWDOQty]) AS [BFWDOQty], SUM([BFTotalCost]) AS [BFTotalCost],SUM([In]) AS [In] ,SUM([Out]) AS [Out],SUM([Qty]) AS [Qty],SUM([DOQty]) AS [DOQty],SUM([WDOQty]) AS [WDOQty],SUM(TotalCost) AS TotalCost FROM  " + Environment.NewLine
                + " ( " + Environment.NewLine
                + sCurrentTable + Environment.NewLine
                + " ) " + Environment.NewLine
                + " TempTable " + Environment.NewLine
                + " GROUP BY Item,Description,UOM,Company " + Environment.NewLine
                + sGroupByColumnsTable2;

            // Exclusion tests closing totals formed by adding opening and period sums. Example:
            // with iExclude 1, BFQty 6 and Qty -6 sum to 0, so the row is dropped when DOQty plus
            // BFWDOQty is also 0.
            if (iExclude == 1)
                sFinalSQL += Environment.NewLine + "HAVING ((SUM([Qty])+SUM([BFQty])) <> 0 OR (SUM([DOQty])+SUM([BFWDOQty])) <> 0)";
            else if (iExclude == 2)
                sFinalSQL += Environment.NewLine + "HAVING ((SUM([TotalCost])+SUM([BFTotalCost])) <> 0 ) ";
            else if (iExclude == 3)
                sFinalSQL += Environment.NewLine + "HAVING ((SUM([Qty])+SUM([BFQty])) <> 0 OR (SUM([DOQty])+SUM([BFWDOQty])) <> 0 OR (SUM([TotalCost])+SUM([BFTotalCost])) <> 0 )";

            return JALRABEXUtility.getDataSet(sFinalSQL, false);
        }

        /// <summary>
        /// Builds a category summary. CASE splits each transaction into opening columns (dated
        /// before sFrom) and period columns (sFrom to sTo). Rows are then summed per category code
        /// and description at the level chosen by sReportCode. Transactions after sTo still pass
        /// the WHERE but add zero to every column.
        /// </summary>
        public static DataSet getStockCategorySummaryDS(string sFrom, string sTo, string sReportCode, bool bDocu, int iExclude, string sItem, string sLot, string sWarehouse, string sLocation, bool bOldForm, string sCat1, string sCat2, string sCat3)
        {
            string sColumn = "dtInsert_dt";

            if (bDocu)
                sColumn = "dtStockTransDate";

            string sSelectColumn = string.Empty;
            string sGroupByColumns = string.Empty;

            // Only STKD_S0401, STKD_S0402 and STKD_S0403 fill the select and group lists. Any
            // other code leaves GROUP BY with nothing after it and the statement cannot run, so
            // callers must pass one of these three.
            if (sReportCode == "STKD_S0401")
            {
                sSelectColumn = "CategoryCode1 AS CategoryCode,Category1 AS Category,";
                sGroupByColumns = "CategoryCode1,Category1";
            }
            else if (sReportCode == "STKD_S0402")
            {
                sSelectColumn = "CategoryCode2 AS CategoryCode,Category2 AS Category,";
                sGroupByColumns = "CategoryCode2,Category2";
            }
            else if (sReportCode == "STKD_S0403")
            {
                sSelectColumn = "CategoryCode3 AS CategoryCode ,Category3 AS Category,";
                sGroupByColumns = "CategoryCode3,Category3";
            }

            // INQTY and OUTQTY are taken from each category's net period quantity. Example: a
            // category with +5 and -9 in the period shows INQTY 0 and OUTQTY -4, not 5 and -9.
            // BFWDOQTY and WDOQTY are computed from the summed columns rather than summed row by
            // row.
            string sSql = "SELECT " + sSelectColumn + Environment.NewLine

        + " BFQTY = (SUM(BFQTY)), " + Environment.NewLine
        + " BFDOQTY = (SUM(BFDOQTY)), " + Environment.NewLine
        + " BFWDOQTY = (SUM(BFQTY) - SUM(BFDOQTY)), " + Environment.NewLine
        + " BFTOTALCOST = (SUM(BFTOTALCOST)), " + Environment.NewLine

        + " INQTY = (CASE WHEN SUM(QTY) >= 0 THEN  SUM(QTY) ELSE 0 END ), " + Environment.NewLine
        + " OUTQTY = (CASE WHEN SUM(QTY) < 0 THEN  SUM(QTY) ELSE 0 END ), " + Environment.NewLine
        + " QTY = (SUM(QTY)), " + Environment.NewLine
        + " DOQTY = (SUM(DOQTY)), " + Environment.NewLine
        + " WDOQTY = (SUM(QTY) - SUM(DOQTY)), " + Environment.NewLine
        + " TOTALCOST = (SUM(TOTALCOST)) " + Environment.NewLine
        + " FROM  " + Environment.NewLine
        + " ( " + Environment.NewLine

        + " SELECT " + Environment.NewLine
        + " ST.sItemCode AS Item, I.sItemDescription AS Description, IDtl.sItemDtlUOM AS UOM, BP.sBPName as BP, " + Environment.NewLine
        + " ST.sCompanyCode AS Company, " + Environment.NewLine
        + " ST.sWarehouseCode AS Warehouse, ST.sStockTransLocation AS Location, ST.sStockTransLot AS LotNo, " + Environment.NewLine
        + " IDtl.sItemCategory1 AS CategoryCode1, " + Environment.NewLine
        + " C1.sItemCatDescription AS Category1, " + Environment.NewLine
        + " IDtl.sItemCategory2 AS CategoryCode2, " + Environment.NewLine
        + " C2.sItemCatDescription AS Category2, C3.sItemCatDescription AS Category3," + Environment.NewLine
        + " IDtl.sItemCategory3 AS CategoryCode3, " + Environment.NewLine
        + " ST.dtInsert_dt AS DocuDate, " + Environment.NewLine
        + " ST.sStockTransDocu AS Document, " + Environment.NewLine
        + " BFQTY = (CASE WHEN ST." + sColumn + "< '" + sFrom + "' THEN ST.nStockTransQty ELSE 0 END ), " + Environment.NewLine
        + " BFDOQTY = (CASE WHEN ST." + sColumn + "< '" + sFrom + "' THEN ST.nStockDOQty ELSE 0 END ), " + Environment.NewLine
        + " BFTOTALCOST = (CASE WHEN ST." + sColumn + "< '" + sFrom + "' THEN ST.nStockTransCost ELSE 0 END ), " + Environment.NewLine
        + " QTY = (CASE WHEN ST." + sColumn + " >= '" + sFrom + "' AND ST." + sColumn + "  <= '" + sTo + "' THEN ST.nStockTransQty ELSE 0 END ), " + Environment.NewLine
        + " DOQTY = (CASE WHEN ST." + sColumn + " >= '" + sFrom + "' AND ST." + sColumn + "  <= '" + sTo + "' THEN ST.nStockDOQty ELSE 0 END ), " + Environment.NewLine
        + " TOTALCOST = (CASE WHEN ST." + sColumn + " >= '" + sFrom + "' AND ST." + sColumn + "  <= '" + sTo + "' THEN ST.nStockTransCost ELSE 0 END ) " + Environment.NewLine
        + " FROM jalrabexStockTrans AS ST " + Environment.NewLine
        + " LEFT OUTER JOIN jalrabexItem AS I on ST.sItemCode = I.sItemCode  " + Environment.NewLine
        + " LEFT OUTER JOIN jalrabexItemDtl AS IDtl on ST.sItemCode = IDtl.sItemCode AND ST.sCompanyCode = IDtl.sCompanyCode  " + Environment.NewLine
        + " LEFT OUTER JOIN jalrabexItemCat1 AS C1 ON IDtl.sItemCategory1 = C1.sItemCatCode " + Environment.NewLine
        + " LEFT OUTER JOIN jalrabexItemCat2 AS C2 ON IDtl.sItemCategory2 = C2.sItemCatCode " + Environment.NewLine
        + " LEFT OUTER JOIN jalrabexItemCat3 AS C3 ON IDtl.sItemCategory3 = C3.sItemCatCode " + Environment.NewLine
        + " LEFT OUTER JOIN jalrabexBP AS BP on ST.sBPCode = BP.sBPCode " + Environment.NewLine
        + " WHERE ST.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' ";

            // These filters go into the inner query, so they limit which transactions reach both
            // the opening and the period columns.
            if (sCat1 != "")
                sSql += Environment.NewLine + "AND sItemCategory1 " + JALRABEXConvert.ToSQLLikeString(sCat1);

            if (sCat2 != "")
                sSql += Environment.NewLine + "AND sItemCategory2 " + JALRABEXConvert.ToSQLLikeString(sCat2);

            if (sCat3 != "")
                sSql += Environment.NewLine + "AND sItemCategory3 " + JALRABEXConvert.ToSQLLikeString(sCat3);

            if (sItem != "" && sItem != "'All'")
            {
                if (bOldForm)
                    sSql += "AND ST.sItemCode " + JALRABEXConvert.ToSQLLikeString(sItem);
                else
                    sSql += "AND ST.sItemCode IN (" + ToSQLInList(sItem) + ")";
            }

            if (sLot != "")
                sSql += "AND ST.sStockTransLot " + JALRABEXConvert.ToSQLLikeString(sLot);
            if (sWarehouse != "")
                sSql += "AND ST.sWarehouseCode " + JALRABEXConvert.ToSQLLikeString(sWarehouse);
            if (sLocation != "")
                sSql += "AND ST.sStockTransLocation " + JALRABEXConvert.ToSQLLikeString(sLocation);

            sSql += Environment.NewLine +
        " ) TEMPTABLE " + Environment.NewLine +
        " GROUP BY " + sGroupByColumns;

            // iExclude 1 keeps categories with a non-zero opening or period quantity, and 2 keeps
            // those with a non-zero opening or period cost. 3 keeps categories with any of these.
            // Other values keep all groups.
            if (iExclude == 1)
                sSql += Environment.NewLine + " HAVING (SUM(BFQTY)<> 0 OR SUM(QTY)<>0)";
            else if (iExclude == 2)
                sSql += Environment.NewLine + " HAVING (SUM(BFTOTALCOST)<> 0 OR SUM(TOTALCOST)<>0)";
            else if (iExclude == 3)
                sSql += Environment.NewLine + " HAVING (SUM(BFQTY)<> 0 OR SUM(QTY)<>0 OR SUM(BFTOTALCOST)<> 0 OR SUM(TOTALCOST)<>0)";



            return JALRABEXUtility.getDataSet(sSql, false);
        }

        /// <summary>
        /// Builds a stock card in C#. Opening balances per item, lot, warehouse and location before
        /// sFrom become "Opening" rows. Period movements are then appended with an In/Out split and
        /// running Balance and DOBalance per the same key. chkDetailChecked chooses one row per
        /// transaction or one row per document. bOldForm picks how sItem is matched. This method
        /// takes no category or exclusion arguments.
        /// </summary>
        public static DataSet getStockCardDS(string sFrom, string sTo, bool bDocu, string sItem, bool bOldForm, string sLot, string sWarehouse, string sLocation, bool chkDetailChecked)
        {
            string sColumn = "dtInsert_dt";

            if (bDocu)
                sColumn = "dtStockTransDate";

            // All rows go into the first table of this set in the order the two queries return
            // them, so openings come first and period rows follow.
            DataSet dsTemp = JALRABEXUtility.createDataSet(new string[] { "Item", "Description", "Date|DateTime", "Document", "Ref", "InQty", "OutQty", "DOQty", "Balance", "DOBalance", "UOM", "WH", "Loc", "Lot", "OpenQty" });
            DataRow dr;

            // The opening query sums every transaction dated before sFrom per item, warehouse,
            // location and lot. It has no ORDER BY, so opening rows appear in whatever order the
            // server returns them.
            string sSql = "SELECT jalrabexStockTrans.sItemCode AS Item, jalrabexItem.sItemDescription AS Description, jalrabexItemDtl.sItemDtlUOM AS UOM, ";
            sSql += "jalrabexStockTrans.sWarehouseCode AS Warehouse, jalrabexStockTrans.sStockTransLocation AS Location, jalrabexStockTrans.sStockTransLot AS LotNo, ";
            sSql += "SUM(jalrabexStockTrans.nStockTransQty) AS Qty, SUM(jalrabexStockTrans.nStockDOQty) AS DOQty ";
            sSql += "FROM jalrabexStockTrans ";
            sSql += "LEFT OUTER JOIN jalrabexItem on jalrabexStockTrans.sItemCode = jalrabexItem.sItemCode ";
            sSql += "LEFT OUTER JOIN jalrabexItemDtl on jalrabexStockTrans.sItemCode = jalrabexItemDtl.sItemCode AND jalrabexStockTrans.sCompanyCode = jalrabexItemDtl.sCompanyCode ";
            sSql += "WHERE jalrabexStockTrans.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' ";
            sSql += "AND jalrabexStockTrans." + sColumn + "  < '" + sFrom + "' ";
            if (sItem != "" && sItem != "'All'")
            {
                if (bOldForm)
                    sSql += "AND jalrabexStockTrans.sItemCode " + JALRABEXConvert.ToSQLLikeString(sItem);
                else
                    sSql += "AND jalrabexStockTrans.sItemCode IN (" + ToSQLInList(sItem) + ")";
            }

            if (sLot != "")
                sSql += "AND jalrabexStockTrans.sStockTransLot " + JALRABEXConvert.ToSQLLikeString(sLot);
            if (sWarehouse != "")
                sSql += "AND jalrabexStockTrans.sWarehouseCode " + JALRABEXConvert.ToSQLLikeString(sWarehouse);
            if (sLocation != "")
                sSql += "AND jalrabexStockTrans.sStockTransLocation " + JALRABEXConvert.ToSQLLikeString(sLocation);
            sSql += "GROUP BY jalrabexStockTrans.sItemCode, jalrabexStockTrans.sWarehouseCode, jalrabexStockTrans.sStockTransLocation, jalrabexStockTrans.sStockTransLot, jalrabexItem.sItemDescription, jalrabexItemDtl.sItemDtlUOM ";

            DataTable dtTemp = JALRABEXUtility.getDataTable(sSql, false);

            decimal nQty;
            decimal nDOQty;
            List<Balance> lstBalance = new List<Balance>();
            bool bFound;
            bool bDetail = chkDetailChecked;
            DataTable dtCard;

            // Every opening group gets a balance entry, even a zero one, so later movements for
            // that key continue from it. Only non-zero groups get a visible "Opening" row.
            // Example: Qty 10 and DOQty 3 give Balance 10, DOBalance 7 and OpenQty 10.
            foreach (DataRow r in dtTemp.Rows)
            {
                nQty = JALRABEXConvert.ToDecimal(r["Qty"]);
                nDOQty = JALRABEXConvert.ToDecimal(r["DOQty"]);

                lstBalance.Add(new Balance(Convert.ToString(r["Item"]), Convert.ToString(r["LotNo"]), Convert.ToString(r["Warehouse"]), Convert.ToString(r["Location"]), 
                    nQty, nQty - nDOQty));

                if (nQty == 0 && nDOQty == 0)
                { }
                else
                {
                    dr = dsTemp.Tables[0].Rows.Add();
                    dr["Item"] = r["Item"];
                    dr["Description"] = r["Description"];
                    // The opening row is dated sFrom, converted back to a DateTime, and has zero
                    // In and Out, so it only sets the starting balance.
                    dr["Date"] = JALRABEXConvert.ToDateTime(sFrom);
                    dr["Document"] = "Opening";
                    dr["Ref"] = "Balance b/f :";
                    dr["InQty"] = 0;
                    dr["OutQty"] = 0;
                    dr["DOQty"] = nDOQty;
                    dr["Balance"] = nQty;
                    dr["DOBalance"] = nQty - nDOQty;
                    dr["UOM"] = r["UOM"];
                    dr["WH"] = r["Warehouse"];
                    dr["Loc"] = r["Location"];
                    dr["Lot"] = r["LotNo"];
                    dr["Lot"] = r["LotNo"];
                    dr["OpenQty"] = nQty;
                }
            }


            // Detail mode lists each transaction dated in the window, ordered by key, date and id,
            // so balances build in that order. Otherwise rows are summed per document. Each
            // document row takes the date and BP of the document's latest row, the one with the
            // highest iStockTrans_id. A document is included only if that latest row falls in the
            // window.
            if (bDetail)
            {
                sSql = "SELECT jalrabexStockTrans.sItemCode AS Item, jalrabexItem.sItemDescription AS Description, jalrabexItemDtl.sItemDtlUOM AS UOM, jalrabexBP.sBPName as BP, ";
                sSql += "jalrabexStockTrans.sWarehouseCode AS Warehouse, jalrabexStockTrans.sStockTransLocation AS Location, jalrabexStockTrans.sStockTransLot AS LotNo, ";
                sSql += "jalrabexStockTrans." + sColumn + " AS DocuDate, jalrabexStockTrans.sStockTransDocu AS Document, jalrabexStockTrans.nStockTransQty AS Qty, jalrabexStockTrans.nStockDOQty AS DOQty ";
                sSql += "FROM jalrabexStockTrans ";
                sSql += "LEFT OUTER JOIN jalrabexItem on jalrabexStockTrans.sItemCode = jalrabexItem.sItemCode ";
                sSql += "LEFT OUTER JOIN jalrabexItemDtl on jalrabexStockTrans.sItemCode = jalrabexItemDtl.sItemCode AND jalrabexStockTrans.sCompanyCode = jalrabexItemDtl.sCompanyCode ";
                sSql += "LEFT OUTER JOIN jalrabexBP on jalrabexStockTrans.sBPCode = jalrabexBP.sBPCode ";
                sSql += "WHERE jalrabexStockTrans.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' ";
                sSql += "AND jalrabexStockTrans." + sColumn + "  >= '" + sFrom + "' ";
                sSql += "AND jalrabexStockTrans." + sColumn + "  <= '" + sTo + "' ";
                if (sItem != "" && sItem != "'All'")
                {
                    if (bOldForm)
                        sSql += "AND jalrabexStockTrans.sItemCode " + JALRABEXConvert.ToSQLLikeString(sItem);
                    else
                        sSql += "AND jalrabexStockTrans.sItemCode IN (" + ToSQLInList(sItem) + ")";
                }
                if (sLot != "")
                    sSql += "AND jalrabexStockTrans.sStockTransLot " + JALRABEXConvert.ToSQLLikeString(sLot);
                if (sWarehouse != "")
                    sSql += "AND jalrabexStockTrans.sWarehouseCode " + JALRABEXConvert.ToSQLLikeString(sWarehouse);
                if (sLocation != "")
                    sSql += "AND jalrabexStockTrans.sStockTransLocation " + JALRABEXConvert.ToSQLLikeString(sLocation);
                sSql += "ORDER BY jalrabexStockTrans.sItemCode, jalrabexStockTrans.sWarehouseCode, jalrabexStockTrans.sStockTransLocation, jalrabexStockTrans.sStockTransLot, jalrabexStockTrans." + sColumn + ", jalrabexStockTrans.iStockTrans_id ";
            }
            else
            {
                sSql = "SELECT jalrabexStockTrans.sItemCode AS Item, jalrabexItem.sItemDescription AS Description, jalrabexItemDtl.sItemDtlUOM AS UOM, jalrabexBP.sBPName as BP, ";
                sSql += "jalrabexStockTrans.sWarehouseCode AS Warehouse, jalrabexStockTrans.sStockTransLocation AS Location, jalrabexStockTrans.sStockTransLot AS LotNo, ";
                sSql += "a." + sColumn + " AS DocuDate, jalrabexStockTrans.sStockTransDocu AS Document, SUM(jalrabexStockTrans.nStockTransQty) AS Qty, SUM(jalrabexStockTrans.nStockDOQty) AS DOQty ";
                sSql += "FROM jalrabexStockTrans ";
                sSql += "LEFT OUTER JOIN jalrabexItem on jalrabexStockTrans.sItemCode = jalrabexItem.sItemCode ";
                sSql += "LEFT OUTER JOIN jalrabexItemDtl on jalrabexStockTrans.sItemCode = jalrabexItemDtl.sItemCode AND jalrabexStockTrans.sCompanyCode = jalrabexItemDtl.sCompanyCode ";
                sSql += "LEFT OUTER JOIN (";
                sSql += "SELECT iStockTrans_id, sCompanyCode, sStockTransDocu, " + sColumn + ", sBPCode ";
                sSql += "FROM jalrabexStockTrans ";
                // This latest-row subquery has no date bound. A document whose latest row is dated
                // after sTo is therefore left out, even when its earlier rows fall in range.
                sSql += "WHERE iStockTrans_id IN (SELECT MAX(iStockTrans_id) FROM jalrabexStockTrans GROUP BY sCompanyCode, sStockTransDocu) ";
                sSql += " ) a ON jalrabexStockTrans.sCompanyCode = a.sCompanyCode aND jalrabexStockTrans.sStockTransDocu = a.sStockTransDocu ";
                sSql += "LEFT OUTER JOIN jalrabexBP on a.sBPCode = jalrabexBP.sBPCode ";
                sSql += "WHERE jalrabexStockTrans.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' ";
                sSql += "AND a." + sColumn + "  >= '" + sFrom + "' ";
                sSql += "AND a." + sColumn + "  <= '" + sTo + "' ";
                if (sItem != "" && sItem != "'All'")
                {
                    if (bOldForm)
                        sSql += "AND jalrabexStockTrans.sItemCode " + JALRABEXConvert.ToSQLLikeString(sItem);
                    else
                        sSql += "AND jalrabexStockTrans.sItemCode IN (" + ToSQLInList(sItem) + ")";
                }
                if (sLot != "")
                    sSql += "AND jalrabexStockTrans.sStockTransLot " + JALRABEXConvert.ToSQLLikeString(sLot);
                if (sWarehouse != "")
                    sSql += "AND jalrabexStockTrans.sWarehouseCode " + JALRABEXConvert.ToSQLLikeString(sWarehouse);
                if (sLocation != "")
                    sSql += "AND jalrabexStockTrans.sStockTransLocation " + JALRABEXConvert.ToSQLLikeString(sLocation);
                // Grouping includes a.iStockTrans_id, the id of the document's latest row, so each
                // output row is one document's total for one key.
                sSql += "GROUP BY jalrabexStockTrans.sItemCode, jalrabexStockTrans.sWarehouseCode, jalrabexStockTrans.sStockTransLocation, jalrabexStockTrans.sStockTransLot, jalrabexItem.sItemDescription, jalrabexItemDtl.sItemDtlUOM, jalrabexBP.sBPName, a." + sColumn + ", jalrabexStockTrans.sStockTransDocu, a.iStockTrans_id ";
                sSql += "ORDER BY jalrabexStockTrans.sItemCode, jalrabexStockTrans.sWarehouseCode, jalrabexStockTrans.sStockTransLocation, jalrabexStockTrans.sStockTransLot, a." + sColumn + ", a.iStockTrans_id ";
            }

            dtCard = JALRABEXUtility.getDataTable(sSql, false);

            // Movements are matched to balance entries by item, lot, warehouse and location with a
            // linear search. The first matching entry is updated and its totals are written to the
            // row. A key with no opening gets a new entry that starts at this movement. Example:
            // an opening of 10 (DOBalance 10) followed by Qty -4 with DOQty 1 gives OutQty 4,
            // Balance 6 and DOBalance 5.
            foreach (DataRow r in dtCard.Rows)
            {
                bFound = false;
                nQty = JALRABEXConvert.ToDecimal(r["Qty"]);
                nDOQty = JALRABEXConvert.ToDecimal(r["DOQty"]);

                // Rows whose quantity and DO quantity are both zero are skipped and leave the
                // balances unchanged.
                if (nQty == 0 && nDOQty == 0)
                { }
                else
                {
                    dr = dsTemp.Tables[0].Rows.Add();
                    dr["Item"] = r["Item"];
                    dr["Description"] = r["Description"];
                    dr["Date"] = r["DocuDate"];
                    dr["Document"] = r["Document"];
                    dr["Ref"] = r["BP"];
                    dr["InQty"] = 0;
                    dr["OutQty"] = 0;
                    
                    // A positive quantity goes to InQty. Zero or negative goes to OutQty as its
                    // negation, so a row with only a DO quantity shows OutQty 0.
                    if(nQty>0)
                        dr["InQty"] = nQty;
                    else
                        dr["OutQty"] = -nQty;

                    dr["DOQty"] = nDOQty;
                    foreach(Balance b in lstBalance)
                    {
                        // Convert.ToString turns NULL key columns into empty strings on both
                        // sides, so movements with a missing lot or location still match openings
                        // built the same way.
                        if(Convert.ToString(r["Item"]) == b.sItem
                            && Convert.ToString(r["LotNo"]) == b.sLot
                            && Convert.ToString(r["Warehouse"]) == b.sWarehouse
                            && Convert.ToString(r["Location"]) == b.sLoc)
                        {
                            // b.nDOQty holds the running quantity less DO, not a DO total. It
                            // grows by nQty - nDOQty on each movement.
                            b.nQty += nQty;
                            b.nDOQty += nQty - nDOQty;

                            dr["Balance"] = b.nQty;
                            dr["DOBalance"] = b.nDOQty;
                            bFound = true;

                            break;
                        }
                    }

                    if(!bFound)
                    {
                        lstBalance.Add(new Balance(Convert.ToString(r["Item"]), Convert.ToString(r["LotNo"]), Convert.ToString(r["Warehouse"]), Convert.ToString(r["Location"]), nQty, nQty - nDOQty));
                        dr["Balance"] = nQty;
                        dr["DOBalance"] = nQty - nDOQty;
                    }
                    
                    dr["UOM"] = r["UOM"];
                    dr["WH"] = r["Warehouse"];
                    dr["Loc"] = r["Location"];
                    dr["Lot"] = r["LotNo"];
                    dr["OpenQty"] = 0;
                }
            }

            return dsTemp;
        }

        /// <summary>
        /// Returns one row per item, lot, warehouse and location from the transaction table, with
        /// summed quantity, DO quantity and cost. sFrom and sTo optionally bound the dates. Each
        /// row also carries a row number, a unit cost and the item's category codes. An empty sFrom
        /// or sTo leaves that end of the range open.
        /// </summary>
        public static DataSet getStockDS(string sFrom, string sTo, bool bDocu, int iExclude, string sItem, string sLot, string sWarehouse, string sLocation, bool bOldForm, string sCat1, string sCat2, string sCat3)
        {
            string sColumn = "dtInsert_dt";

            if (bDocu)
                sColumn = "dtStockTransDate";

            // ROW_NUMBER uses the same order as the final ORDER BY, so No runs 1, 2, 3 down the
            // returned list.
            string sSql = "SELECT ROW_NUMBER ( ) OVER (ORDER BY stk.sItemCode, sStockTransLot, sWarehouseCode, sStockTransLocation) AS No,";
            sSql += Environment.NewLine + "stk.sItemCode AS Item, sItemDescription AS Description,";
            sSql += Environment.NewLine + "sStockTransLot AS Lot, sWarehouseCode AS Warehouse, sStockTransLocation AS Location,";
            sSql += Environment.NewLine + "nQty AS Qty, nDOQty AS DOQty, nCost AS Cost,";
            // Unit is cost divided by quantity, rounded to four places. It is 0 when either value
            // is zero, which also keeps the division from running on a zero quantity. Example:
            // cost 100 and quantity 3 give 33.3333.
            sSql += Environment.NewLine + "CASE WHEN nQty = 0 OR nCost = 0 THEN 0 ELSE ROUND(nCost / nQty, 4) END AS Unit,";
            sSql += Environment.NewLine + "sItemCategory1 AS Cat1, sItemCategory2 AS Cat2, sItemCategory3 AS Cat3";
            // The subquery sits between "{|" and "|}" instead of parentheses. This is the only
            // getDataSet call in the file that passes true.
            sSql += Environment.NewLine + "FROM {|";
            sSql += Environment.NewLine + "  SELECT sCompanyCode, sItemCode, sStockTransLot, sWarehouseCode, sStockTransLocation,";
            sSql += Environment.NewLine + "  SUM(nStockTransQty) AS nQty, SUM(nStockDOQty) AS nDOQty, SUM(nStockTransCost) AS nCost";
            sSql += Environment.NewLine + "  FROM jalrabexStockTrans";
            // Filters inside the subquery act on raw transactions before summing. The category and
            // iExclude tests further down act on the summed rows and the joined item details.
            sSql += Environment.NewLine + "  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "'";
            if (sItem != "" && sItem != "'All'")
            {
                if (bOldForm)
                    sSql += Environment.NewLine + "  AND sItemCode " + JALRABEXConvert.ToSQLLikeString(sItem);
                else
                    sSql += Environment.NewLine + "  AND sItemCode IN (" + ToSQLInList(sItem) + ")";
            }
            if (sLot != "")
                sSql += Environment.NewLine + "  AND sStockTransLot " + JALRABEXConvert.ToSQLLikeString(sLot);
            if (sWarehouse != "")
                sSql += Environment.NewLine + "  AND sWarehouseCode " + JALRABEXConvert.ToSQLLikeString(sWarehouse);
            if (sLocation != "")
                sSql += Environment.NewLine + "  AND sStockTransLocation " + JALRABEXConvert.ToSQLLikeString(sLocation);
            if (sFrom != "")
                sSql += Environment.NewLine + "  AND " + sColumn + " >= '" + sFrom + "'";
            if (sTo != "")
                sSql += Environment.NewLine + "  AND " + sColumn + " <= '" + sTo + "'";
            sSql += Environment.NewLine + "  GROUP BY sCompanyCode, sItemCode, sStockTransLot, sWarehouseCode, sStockTransLocation";
            sSql += Environment.NewLine + "|} stk";
            sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexItem item ON stk.sItemCode = item.sItemCode";
            sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexItemDtl dtl ON stk.sItemCode = dtl.sItemCode AND stk.sCompanyCode = dtl.sCompanyCode";
            sSql += Environment.NewLine + "WHERE stk.sCompanyCode = '" + CurrentAccess.sCompanyCode + "'";

            if (sCat1 != "")
                sSql += Environment.NewLine + "AND sItemCategory1 " + JALRABEXConvert.ToSQLLikeString(sCat1);

            if (sCat2 != "")
                sSql += Environment.NewLine + "AND sItemCategory2 " + JALRABEXConvert.ToSQLLikeString(sCat2);

            if (sCat3 != "")
                sSql += Environment.NewLine + "AND sItemCategory3 " + JALRABEXConvert.ToSQLLikeString(sCat3);

            // iExclude 1 keeps rows with a non-zero summed quantity or DO quantity, and 2 keeps
            // rows with a non-zero cost. 3 keeps rows with any of these. Other values keep all
            // rows.
            if (iExclude == 1)
                sSql += Environment.NewLine + "AND (nQty <> 0 OR nDOQty <> 0)";
            else if (iExclude == 2)
                sSql += Environment.NewLine + "AND nCost <> 0";
            else if (iExclude == 3)
                sSql += Environment.NewLine + "AND (nQty <> 0 OR nDOQty <> 0 OR nCost <> 0)";

            sSql += Environment.NewLine + "ORDER BY stk.sItemCode, sStockTransLot, sWarehouseCode, sStockTransLocation";
            return JALRABEXUtility.getDataSet(sSql, true);
        }

        /// <summary>
        /// Returns the same kind of rows as the dated overload, but reads stored quantity, DO
        /// quantity and cost per item, lot, warehouse and location from jalrabexStock. There is no
        /// date range and no summing. DOQty comes before Qty in the column list here, the reverse
        /// of the other overload.
        /// </summary>
        public static DataSet getStockDS(int iExclude, string sItem, string sLot, string sWarehouse, string sLocation, bool bOldForm, string sCat1, string sCat2, string sCat3)
        {
            string sSql = "SELECT ROW_NUMBER ( ) OVER (ORDER BY stk.sItemCode, sStockLot, sWarehouseCode, sStockLocation) AS No,";
            sSql += Environment.NewLine + "stk.sItemCode AS Item, sItemDescription AS Description, sStockLot AS Lot, sWarehouseCode AS Warehouse, sStockLocation AS Location,";
            sSql += Environment.NewLine + "nStockDOQty AS DOQty, nStockQty AS Qty, nStockCost AS Cost,";
            // Unit follows the same rule as the dated overload: 0 when quantity or cost is zero,
            // otherwise cost per unit rounded to four places.
            sSql += Environment.NewLine + "CASE WHEN nStockQty = 0 OR nStockCost = 0 THEN 0 ELSE ROUND(nStockCost / nStockQty, 4) END AS Unit,";
            sSql += Environment.NewLine + "sItemCategory1 AS Cat1, sItemCategory2 AS Cat2, sItemCategory3 AS Cat3";
            sSql += Environment.NewLine + "FROM jalrabexStock stk";
            sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexItem item ON stk.sItemCode = item.sItemCode";
            sSql += Environment.NewLine + "LEFT OUTER JOIN jalrabexItemDtl dtl ON stk.sItemCode = dtl.sItemCode AND stk.sCompanyCode = dtl.sCompanyCode";
            sSql += Environment.NewLine + "WHERE stk.sCompanyCode = '" + CurrentAccess.sCompanyCode + "'";
            if (sItem != "" && sItem != "'All'")
            {
                if (bOldForm)
                    sSql += Environment.NewLine + "AND stk.sItemCode " + JALRABEXConvert.ToSQLLikeString(sItem);
                else
                    sSql += Environment.NewLine + "AND stk.sItemCode IN (" + ToSQLInList(sItem) + ")";
            }
            if (sLot != "")
                sSql += Environment.NewLine + "AND sStockLot " + JALRABEXConvert.ToSQLLikeString(sLot);
            if (sWarehouse != "")
                sSql += Environment.NewLine + "AND sWarehouseCode " + JALRABEXConvert.ToSQLLikeString(sWarehouse);
            if (sLocation != "")
                sSql += Environment.NewLine + "AND sStockLocation " + JALRABEXConvert.ToSQLLikeString(sLocation);

            if (sCat1 != "")
                sSql += Environment.NewLine + "AND sItemCategory1 " + JALRABEXConvert.ToSQLLikeString(sCat1);

            if (sCat2 != "")
                sSql += Environment.NewLine + "AND sItemCategory2 " + JALRABEXConvert.ToSQLLikeString(sCat2);

            if (sCat3 != "")
                sSql += Environment.NewLine + "AND sItemCategory3 " + JALRABEXConvert.ToSQLLikeString(sCat3);

            if (iExclude == 1)
                sSql += Environment.NewLine + "AND (nStockQty <> 0 OR nStockDOQty <> 0)";
            else if (iExclude == 2)
                sSql += Environment.NewLine + "AND nStockCost <> 0";
            else if (iExclude == 3)
                sSql += Environment.NewLine + "AND (nStockQty <> 0 OR nStockDOQty <> 0 OR nStockCost <> 0)";

            sSql += Environment.NewLine + "ORDER BY stk.sItemCode, sStockLot, sWarehouseCode, sStockLocation";

            return JALRABEXUtility.getDataSet(sSql, false);
        }

        /// <summary>
        /// Turns a list of quoted SQL literals such as 'A', N'B' into text for an IN clause. It
        /// walks the string once: it skips blanks and accepts an optional N or n prefix. It then
        /// reads a quoted value in which a doubled quote stands for one quote, and expects a comma
        /// or the end next. Any other shape turns the whole input into one quoted literal instead.
        /// </summary>
        private static string ToSQLInList(string sList)
        {
            // The fallback is built before parsing: the whole input with each quote doubled,
            // wrapped in quotes. Example: A,B without quotes becomes 'A,B', a single value, and
            // 'A'x becomes '''A''x'. An empty input also ends in the fallback and yields ''.
            string sWhole = "'" + sList.Replace("'", "''") + "'";
            List<string> lstValues = new List<string>();
            int i = 0;
            int n = sList.Length;

            while (true)
            {
                while (i < n && char.IsWhiteSpace(sList[i])) i++;

                string sPrefix = string.Empty;
                // The prefix is taken only when N is directly followed by a quote, and a
                // lower-case n is written out as upper-case N.
                if (i + 1 < n && (sList[i] == 'N' || sList[i] == 'n') && sList[i + 1] == '\'')
                {
                    sPrefix = "N";
                    i++;
                }

                // Reaching the end of input here, including just after a trailing comma, gives the
                // fallback. So does meeting anything other than a quote.
                if (i >= n || sList[i] != '\'')
                    return sWhole;
                i++;

                StringBuilder sbValue = new StringBuilder();
                bool bClosed = false;
                while (i < n)
                {
                    // Inside a value, two quotes in a row add one quote and reading continues,
                    // while a single quote closes the value. Example: 'X''Y' reads as X'Y.
                    if (sList[i] == '\'')
                    {
                        if (i + 1 < n && sList[i + 1] == '\'')
                        {
                            sbValue.Append('\'');
                            i += 2;
                            continue;
                        }
                        i++;
                        bClosed = true;
                        break;
                    }
                    sbValue.Append(sList[i]);
                    i++;
                }

                // A value still open at the end of input, such as 'ABC, gives the fallback.
                if (!bClosed)
                    return sWhole;

                // The value is escaped again by doubling its quotes, so X'Y goes back out as
                // 'X''Y', with the N prefix in front when one was read.
                lstValues.Add(sPrefix + "'" + sbValue.ToString().Replace("'", "''") + "'");

                while (i < n && char.IsWhiteSpace(sList[i])) i++;
                if (i >= n)
                    break;
                // After each value only blanks, then a comma or the end, may follow. Example: 'A'
                // 'B' gives the fallback.
                if (sList[i] != ',')
                    return sWhole;
                i++;
            }

            // Example: " 'A' , n'B' " gives 'A',N'B'.
            return string.Join(",", lstValues);
        }

        #endregion
    }
}
