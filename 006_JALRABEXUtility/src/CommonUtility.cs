/*
 * Lets a form fill a ListView or TextBox with codes picked from a checkbox dialog, and turns the
 * picked codes into quoted filter text. ShowCommonBrowse builds or reuses a table with a leading
 * Boolean Check column plus Code and Description, hands it to frmCommonDialog, and rebuilds the
 * ListView from the returned rows. The table goes back through the ref parameter so the caller can
 * keep it for the next call. A ListView holding a single item named All stands for every code, and
 * NOCODE is a synthetic row shown as NO JOB or NO EMPLOYEE. InitializeListView adds a right-click
 * menu whose Remove and Clear All actions keep the ListView and the DataTable found in its Tag in
 * step. GetFilterString and GetReportList turn list items or XML entries into values for report
 * filtering.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using JALRABEX.BusinessLayer;
using Microsoft.Reporting.WinForms;
using System.Drawing;

namespace JALRABEX.Utility
{
    public static class CommonUtility
    {
        /// <summary>
        /// Makes a value fit inside a single-quoted literal by doubling each quote, so O'Neil
        /// becomes O''Neil, and null becomes an empty string. It is used for both SQL text and
        /// DataTable.Select filters, which share this quoting rule.
        /// </summary>
        private static string EscapeQuote(string aValue)
        {
            return aValue == null ? string.Empty : aValue.Replace("'", "''");
        }

        #region Common ListView Browse
        /// <summary>
        /// Fills the dialog table for aType, shows the dialog and replaces aListView's items with
        /// what the user picked. aDataTable is a table the caller keeps between calls: for Account,
        /// Job, BP, Employee and Item, a table that already has rows is reused as it is, with its
        /// current Check values, while LeadsStatus and Campaign are queried anew on every call. For
        /// the reused types aDataTable must not be null, because its row count is read first. An
        /// unknown aType passes the table through unchanged.
        /// </summary>
        public static void ShowCommonBrowse(ListView aListView, string aType, ref DataTable aDataTable)
        {
            DataTable l_DataTable = aDataTable;
            switch (aType)
            {
                case "Account":
                    // An empty table triggers a rebuild. The Account table is built column by
                    // column from chart rows rather than taken from one query.
                    if (l_DataTable.Rows.Count <= 0)
                    {
                        l_DataTable = new DataTable("Account");
                        l_DataTable.Columns.Add("Check", typeof(Boolean));
                        l_DataTable.Columns.Add("Code", typeof(String));
                        l_DataTable.Columns.Add("Description", typeof(String));
                        l_DataTable.Columns.Add("CategoryCode", typeof(String));
                        // l_Flag is true when the list is in its All state, and then every chart
                        // row starts checked regardless of the list's keys.
                        var l_Flag = false;
                        if (aListView.Items.Count == 1 && aListView.Items[0].Name == "All")
                            l_Flag = true;

                        // One pass per category: each category's active chart rows are appended
                        // and tagged with that category's code, so rows from different categories
                        // stay apart.
                        JALRABEXListItemString[] l_Categorys = CurrentAccess.CategoryList;
                        for (int I = 0; I < l_Categorys.Length; I++)
                        {
                            JALRABEXListItemString l_Category = l_Categorys[I];
                            DataTable l_dt = JALRABEXUtility.getActiveChartDataTable(l_Category.Value);
                            foreach (DataRow dr in l_dt.Rows)
                            {
                                DataRow l_dr = l_DataTable.NewRow();
                                // A row starts checked when its code is the key (Name) of an item
                                // already in the list, or when the list is in its All state. The +
                                // "" turns a DBNull code into an empty string before the lookup.
                                if (aListView.Items.ContainsKey(dr["sChartCode"] + "") | l_Flag)
                                {
                                    l_dr["Check"] = true;
                                }
                                else
                                {
                                    l_dr["Check"] = false;
                                }
                                l_dr["Code"] = dr["sChartCode"] + "";
                                l_dr["Description"] = dr["sChartDescription"] + "";
                                l_dr["CategoryCode"] = l_Category.Value;
                                l_DataTable.Rows.Add(l_dr);
                            }
                        }
                    }
                    break;
                case "Job":
                    if (l_DataTable.Rows.Count <= 0)
                    {
                        // Job codes are read straight from the database here, whereas
                        // ShowCommonListBrowse copies the in-memory job buffer.
                        var l_dt = JALRABEXUtility.getDataTable("SELECT sJobCode, sJobDescription, isJobComplete FROM jalrabexJob ORDER BY sJobCode", false);
                        // The columns are copied into a separate list first, because removing a
                        // column from l_dt.Columns while looping over that same collection would
                        // throw.
                        var dcolist = new List<DataColumn>();
                        foreach (DataColumn dc in l_dt.Columns)
                        {
                            dcolist.Add(dc);
                        }
                        foreach (DataColumn dc in dcolist)
                        {
                            // Column names are matched without regard to case by upper-casing
                            // them, then renamed to Code, Description and Complete, which the
                            // Select lookups and the dialog rows below depend on. Any other column
                            // is dropped.
                            if (dc.ColumnName.ToUpper() == "SJOBCODE")
                            {
                                l_dt.Columns[dc.ColumnName].ColumnName = "Code";
                            }
                            else if (dc.ColumnName.ToUpper() == "SJOBDESCRIPTION")
                            {
                                l_dt.Columns[dc.ColumnName].ColumnName = "Description";
                            }
                            else if (dc.ColumnName.ToUpper() == "ISJOBCOMPLETE")
                            {
                                l_dt.Columns[dc.ColumnName].ColumnName = "Complete";
                            }
                            else
                            {
                                l_dt.Columns.Remove(dc);
                            }
                        }
                        //1List-View이고 해당리스트에 "All"이 있는 경우 check칼럼
                        if (aListView.Items.Count == 1 && aListView.Items[0].Name == "All")
                        {
                            // Adding the column gives every existing row its default value, so in
                            // the All state all jobs start checked. SetOrdinal(0) moves Check to
                            // the first position.
                            DataColumn newcolumn = new DataColumn();
                            newcolumn.ColumnName = "Check";
                            newcolumn.DefaultValue = "true";
                            newcolumn.DataType = typeof(Boolean);
                            l_dt.Columns.Add(newcolumn);
                            newcolumn.SetOrdinal(0);

                            // A synthetic NOCODE row labelled NO JOB is inserted at the top. The
                            // string True is converted to Boolean when it is stored in the typed
                            // column.
                            DataRow l_dr = l_dt.NewRow();
                            l_dr["Check"] = "True";
                            l_dr["Code"] = "NOCODE";
                            l_dr["Description"] = "NO JOB";
                            l_dr["Complete"] = false;
                            l_dt.Rows.InsertAt(l_dr, 0);
                            l_DataTable = l_dt;
                        }
                        else
                        {
                            DataColumn newcolumn = new DataColumn();
                            newcolumn.ColumnName = "Check";
                            newcolumn.DefaultValue = "false";
                            newcolumn.DataType = typeof(Boolean);
                            l_dt.Columns.Add(newcolumn);
                            newcolumn.SetOrdinal(0);

                            DataRow l_dr = l_dt.NewRow();
                            l_dr["Check"] = "False";
                            l_dr["Code"] = "NOCODE";
                            l_dr["Description"] = "NO JOB";
                            l_dr["Complete"] = false;
                            l_dt.Rows.InsertAt(l_dr, 0);
                            l_DataTable = l_dt;
                            // Outside the All state every row starts unchecked, and only rows
                            // whose Code equals an existing item's Name are checked again. Only
                            // the first matching row is set, and a name with no matching row is
                            // ignored.
                            foreach (ListViewItem lvItem in aListView.Items)
                            {
                                DataRow[] l_Rows = l_dt.Select(String.Format("Code = '{0}'", EscapeQuote(lvItem.Name)));
                                if (l_Rows.Length > 0)
                                    l_Rows[0]["Check"] = true;
                            }
                        }
                    }
                    break;
                case "BP":

                    if (l_DataTable.Rows.Count <= 0)
                    {
                        // BP info is joined only for the current company, and the country join
                        // adds the country name. Each SUBSTRING cuts out the text between <Group>
                        // and </Group>: with <Group>AB</Group> at position 1, the start is 1 + 7 =
                        // 8 and the length is 10 - 1 - 8 + 1 = 2, which gives AB. ISNULL turns a
                        // missing info row into an empty string.
                        string l_String = "SELECT iBP_id, b1.sBPCode, sBPName, sBPUEN, sBPCountry, sCountryName," +
                                                    "SUBSTRING(sBPInfoCXml,CHARINDEX('<Group>',sBPInfoCXml) + LEN('<Group>'), CHARINDEX('</Group>',sBPInfoCXml) - CHARINDEX('<Group>',sBPInfoCXml) - LEN('</Group>') + 1 ) AS sBPCGroup, " +
                                                    "SUBSTRING(sBPInfoVXml,CHARINDEX('<Group>',sBPInfoVXml) + LEN('<Group>'), CHARINDEX('</Group>',sBPInfoVXml) - CHARINDEX('<Group>',sBPInfoVXml) - LEN('</Group>') + 1 ) AS sBPVGroup,  " +
                                                    "ISNULL(sBPInfoCXml, '') AS sBPInfoCXml, ISNULL(sBPInfoVXml, '') AS sBPInfoVXml " +
                                                    " FROM jalrabexBP b1 " +
                                                    " LEFT OUTER JOIN jalrabexBPInfo b2 ON b1.sBPCode = b2.sBPCode AND b2.sCompanyCode = '" + EscapeQuote(CurrentAccess.sCompanyCode) + "' " +
                                                    " LEFT OUTER JOIN jalrabexCountry c ON b1.sBPCountry = c.sCountryCode " +
                                                    " ORDER BY sBPName ";
                        DataTable l_dt = JALRABEXUtility.getDataTable(l_String, false);
                        // Keeps only partners that have customer or vendor info for this company.
                        // ToTable copies the filtered rows into a new table named BP, so the
                        // column changes below leave l_dt untouched.
                        l_dt.DefaultView.RowFilter = "sBPInfoCXml <> '' OR sBPInfoVXml <> ''";
                        DataTable l_dt2 = l_dt.DefaultView.ToTable("BP");
                        var dcolist = new List<DataColumn>();
                        foreach (DataColumn dc in l_dt2.Columns)
                        {
                            dcolist.Add(dc);
                        }
                        // Code and Description are renamed, the two info XML columns and the two
                        // group columns are kept as they are, and the id, UEN and country columns
                        // are removed.
                        foreach (DataColumn dc in dcolist)
                        {
                            if (dc.ColumnName.ToUpper() == "SBPCODE")
                            {
                                l_dt2.Columns[dc.ColumnName].ColumnName = "Code";
                            }
                            else if (dc.ColumnName.ToUpper() == "SBPNAME")
                            {
                                l_dt2.Columns[dc.ColumnName].ColumnName = "Description";
                            }
                            else if (dc.ColumnName.ToUpper() == "SBPINFOCXML")
                            {
                                continue;
                            }
                            else if (dc.ColumnName.ToUpper() == "SBPINFOVXML")
                            {
                                continue;
                            }
                            else if (dc.ColumnName.ToUpper() == "SBPCGROUP")
                            {
                                continue;
                            }
                            else if (dc.ColumnName.ToUpper() == "SBPVGROUP")
                            {
                                continue;
                            }
                            else
                            {
                                l_dt2.Columns.Remove(dc);
                            }
                        }
                        //1List-View이고 해당리스트에 "All"이 있는 경우 check칼럼
                        if (aListView.Items.Count == 1 && aListView.Items[0].Name == "All")
                        {
                            // Unlike the Job and Employee cases, no NOCODE row is added for
                            // partners. In the All state every partner starts checked.
                            DataColumn newcolumn = new DataColumn();
                            newcolumn.ColumnName = "Check";
                            newcolumn.DefaultValue = "true";
                            newcolumn.DataType = typeof(Boolean);
                            l_dt2.Columns.Add(newcolumn);
                            newcolumn.SetOrdinal(0);
                        }
                        else
                        {
                            // Outside the All state partners start unchecked, and those whose code
                            // matches a list item's Name are checked.
                            DataColumn newcolumn = new DataColumn();
                            newcolumn.ColumnName = "Check";
                            newcolumn.DefaultValue = "false";
                            newcolumn.DataType = typeof(Boolean);
                            l_dt2.Columns.Add(newcolumn);
                            newcolumn.SetOrdinal(0);
                            foreach (ListViewItem lvItem in aListView.Items)
                            {
                                DataRow[] l_Rows = l_dt2.Select(String.Format("Code = '{0}'", EscapeQuote(lvItem.Name)));
                                if (l_Rows.Length > 0)
                                    l_Rows[0]["Check"] = true;
                            }
                        }
                        l_DataTable = l_dt2;
                    }
                    break;
                case "Employee":
                    if (l_DataTable.Rows.Count <= 0)
                    {
                        // Copy works on a duplicate of the shared employee buffer, so the renames
                        // and removals below leave CurrentAccess.buffer as it was.
                        DataTable l_dt = CurrentAccess.buffer.bfEmployee.Data.Copy();
                        var dcolist = new List<DataColumn>();
                        foreach (DataColumn dc in l_dt.Columns)
                        {
                            dcolist.Add(dc);
                        }
                        // Only the employee code and name remain, renamed to Code and Description.
                        foreach (DataColumn dc in dcolist)
                        {
                            if (dc.ColumnName.ToUpper() == "SEMPLOYEECODE")
                            {
                                l_dt.Columns[dc.ColumnName].ColumnName = "Code";
                            }
                            else if (dc.ColumnName.ToUpper() == "SEMPLOYEENAME")
                            {
                                l_dt.Columns[dc.ColumnName].ColumnName = "Description";
                            }
                            else
                            {
                                l_dt.Columns.Remove(dc);
                            }
                        }
                        //1List-View이고 해당리스트에 "All"이 있는 경우 check칼럼
                        if (aListView.Items.Count == 1 && aListView.Items[0].Name == "All")
                        {
                            DataColumn newcolumn = new DataColumn();
                            newcolumn.ColumnName = "Check";
                            newcolumn.DefaultValue = "true";
                            newcolumn.DataType = typeof(Boolean);
                            l_dt.Columns.Add(newcolumn);
                            newcolumn.SetOrdinal(0);

                            // This NOCODE row is labelled NO EMPLOYEE and, unlike the job row, has
                            // no Complete column to fill.
                            DataRow l_dr = l_dt.NewRow();
                            l_dr["Check"] = "True";
                            l_dr["Code"] = "NOCODE";
                            l_dr["Description"] = "NO EMPLOYEE";
                            l_dt.Rows.InsertAt(l_dr, 0);
                            l_DataTable = l_dt;
                        }
                        else
                        {
                            DataColumn newcolumn = new DataColumn();
                            newcolumn.ColumnName = "Check";
                            newcolumn.DefaultValue = "false";
                            newcolumn.DataType = typeof(Boolean);
                            l_dt.Columns.Add(newcolumn);
                            newcolumn.SetOrdinal(0);

                            DataRow l_dr = l_dt.NewRow();
                            l_dr["Check"] = "True";
                            l_dr["Code"] = "NOCODE";
                            l_dr["Description"] = "NO EMPLOYEE";
                            l_dt.Rows.InsertAt(l_dr, 0);
                            l_DataTable = l_dt;
                            foreach (ListViewItem lvItem in aListView.Items)
                            {
                                DataRow[] l_Rows = l_dt.Select(String.Format("Code = '{0}'", EscapeQuote(lvItem.Name)));
                                if (l_Rows.Length > 0)
                                    l_Rows[0]["Check"] = true;
                            }
                        }
                        l_DataTable = l_dt;
                    }
                    break;
                case "Item":
                    if (l_DataTable.Rows.Count <= 0)
                    {
                        // The query names its columns Code and Description directly, so no
                        // renaming is needed. GROUP BY collapses stock rows to one row per item
                        // code held by the current company, and the left join leaves Description
                        // null for a code with no item record.
                        string l_String = "SELECT jalrabexStock.sItemCode AS Code, jalrabexItem.sItemDescription AS Description FROM jalrabexStock";
                        l_String += Environment.NewLine + "LEFT OUTER JOIN jalrabexItem ON jalrabexStock.sItemCode = jalrabexItem.sItemCode";
                        l_String += Environment.NewLine + "WHERE sCompanyCode = '" + EscapeQuote(CurrentAccess.sCompanyCode) + "' GROUP By jalrabexStock.sItemCode, jalrabexItem.sItemDescription ORDER By jalrabexStock.sItemCode";
                        DataTable l_DataTable2 = JALRABEXUtility.getDataTable(l_String, false);
                        //1List-View이고 해당리스트에 "All"이 있는 경우 check칼럼
                        if (aListView.Items.Count == 1 && aListView.Items[0].Name == "All")
                        {
                            // Stock items get no NOCODE row. In the All state every item starts
                            // checked.
                            DataColumn newcolumn = new DataColumn();
                            newcolumn.ColumnName = "Check";
                            newcolumn.DefaultValue = "true";
                            newcolumn.DataType = typeof(Boolean);
                            l_DataTable2.Columns.Add(newcolumn);
                            newcolumn.SetOrdinal(0);
                        }
                        else
                        {
                            DataColumn newcolumn = new DataColumn();
                            newcolumn.ColumnName = "Check";
                            newcolumn.DefaultValue = "false";
                            newcolumn.DataType = typeof(Boolean);
                            l_DataTable2.Columns.Add(newcolumn);
                            newcolumn.SetOrdinal(0);
                            foreach (ListViewItem lvItem in aListView.Items)
                            {
                                DataRow[] l_Rows = l_DataTable2.Select(String.Format("Code = '{0}'", EscapeQuote(lvItem.Name)));
                                if (l_Rows.Length > 0)
                                    l_Rows[0]["Check"] = true;
                            }
                        }
                        l_DataTable = l_DataTable2;
                    }
                    break;
                case "LeadsStatus":
                    // This query returns the status as both the Code and the Description column.
                    // Select("Code = ...") below runs against this table.
                    string l_sql = "SELECT sLeadsStatus AS Code, sLeadsStatus AS Description FROM [jalrabexLeadsStatus] WHERE sCompanyCode = '" + EscapeQuote(CurrentAccess.sCompanyCode) + "' ORDER BY sLeadsStatus";
                    // This case has no row-count check, so any table passed in is replaced by a
                    // fresh query result on each call.
                    DataTable l_dtLead = JALRABEXUtility.getDataTable(l_sql, false);
                    //1List-View이고 해당리스트에 "All"이 있는 경우 check칼럼
                    if (aListView.Items.Count == 1 && aListView.Items[0].Name == "All")
                    {
                        DataColumn newcolumn = new DataColumn();
                        newcolumn.ColumnName = "Check";
                        newcolumn.DefaultValue = "true";
                        newcolumn.DataType = typeof(Boolean);
                        l_dtLead.Columns.Add(newcolumn);
                        newcolumn.SetOrdinal(0);
                    }
                    else
                    {
                        DataColumn newcolumn = new DataColumn();
                        newcolumn.ColumnName = "Check";
                        newcolumn.DefaultValue = "false";
                        newcolumn.DataType = typeof(Boolean);
                        l_dtLead.Columns.Add(newcolumn);
                        newcolumn.SetOrdinal(0);
                        foreach (ListViewItem lvItem in aListView.Items)
                        {
                            DataRow[] l_Rows = l_dtLead.Select(String.Format("Code = '{0}'", EscapeQuote(lvItem.Name)));
                            if (l_Rows.Length > 0)
                                l_Rows[0]["Check"] = true;
                        }
                    }
                    l_DataTable = l_dtLead;
                    break;
                case "Campaign":
                    // Campaigns are read for the current company and, like lead statuses, are
                    // rebuilt on every call.
                    string l_campsql = "SELECT sCampaignCode AS Code, sCampaignName AS Description FROM [jalrabexCampaign] WHERE sCompanyCode = '" + EscapeQuote(CurrentAccess.sCompanyCode) + "' ORDER BY sCampaignCode";
                    DataTable l_dtcamp = JALRABEXUtility.getDataTable(l_campsql, false);
                    //1List-View이고 해당리스트에 "All"이 있는 경우 check칼럼
                    if (aListView.Items.Count == 1 && aListView.Items[0].Name == "All")
                    {
                        DataColumn newcolumn = new DataColumn();
                        newcolumn.ColumnName = "Check";
                        newcolumn.DefaultValue = "true";
                        newcolumn.DataType = typeof(Boolean);
                        l_dtcamp.Columns.Add(newcolumn);
                        newcolumn.SetOrdinal(0);
                    }
                    else
                    {
                        DataColumn newcolumn = new DataColumn();
                        newcolumn.ColumnName = "Check";
                        newcolumn.DefaultValue = "false";
                        newcolumn.DataType = typeof(Boolean);
                        l_dtcamp.Columns.Add(newcolumn);
                        newcolumn.SetOrdinal(0);
                        foreach (ListViewItem lvItem in aListView.Items)
                        {
                            DataRow[] l_Rows = l_dtcamp.Select(String.Format("Code = '{0}'", EscapeQuote(lvItem.Name)));
                            if (l_Rows.Length > 0)
                                l_Rows[0]["Check"] = true;
                        }
                    }
                    l_DataTable = l_dtcamp;
                    break;
            }

            // Writing the table back through ref hands it to the caller for the next call. The
            // dialog receives this same instance, not a copy.
            aDataTable = l_DataTable;
            frmCommonDialog frm = new frmCommonDialog(l_DataTable, aType);
            // The dialog title comes from the ListView's first column header when it has one,
            // otherwise from a fixed title per type.
            if (aListView.Columns.Count > 0)
                frm.Text = aListView.Columns[0].Text;
            else
            {
                switch (aType)
                {
                    case "Account":
                        frm.Text = "Account List";
                        break;
                    case "Job":
                        frm.Text = "Job List";
                        break;
                    case "BP":
                        frm.Text = "Business Partner List";
                        break;
                    case "Employee":
                        frm.Text = "Employee List";
                        break;
                    case "Item":
                        frm.Text = "Item List";
                        break;
                    case "LeadsStatus":
                        frm.Text = "Leads Status List";
                        break;
                    case "Campaign":
                        frm.Text = "Campaign List";
                        break;
                }
            }
            // Only OK changes the list; on cancel the items stay as they were. A null
            // ResultRowList is taken as the All state and puts back the single All item.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                aListView.Items.Clear();
                if (frm.ResultRowList != null)
                {
                    foreach (DataRow dr in frm.ResultRowList)
                    {
                        // All and NOCODE rows show only their description, such as NO JOB, while
                        // other rows show the code and description, so J01 with Pipe appears as
                        // J01 - Pipe. Name always holds the bare code, which the Select lookups
                        // and GetFilterString read.
                        if (dr["Code"] + "" == "All" || dr["Code"] + "" == "NOCODE")
                        {
                            ListViewItem newItem = new ListViewItem(dr["Description"] + "");
                            newItem.Name = dr["Code"] + "";
                            aListView.Items.Add(newItem);
                        }
                        else
                        {
                            ListViewItem newItem = new ListViewItem(dr["Code"] + " - " + dr["Description"]);
                            newItem.Name = dr["Code"] + "";
                            aListView.Items.Add(newItem);
                        }

                    }
                }
                else
                {
                    ListViewItem newItem = new ListViewItem("All");
                    newItem.Name = "All";
                    aListView.Items.Add(newItem);
                }
            }
        }
        #endregion

        #region Common TextBox for List Browse
        /// <summary>
        /// Single-pick counterpart for a TextBox, handling only Job: a table that has rows is
        /// reused, otherwise one is built from a copy of the job buffer cut down to Code and
        /// Description. For Job, aDataTable must not be null and is written back so the caller can
        /// keep it. Other types pass the table through and leave the dialog without a title.
        /// </summary>
        public static void ShowCommonListBrowse(TextBox aTextBox, string aType, ref DataTable aDataTable)
        {
            DataTable l_DataTable = aDataTable;
            switch (aType)
            {
                case "Job":
                    if (l_DataTable.Rows.Count <= 0)
                    {
                        // Copy leaves the shared job buffer's columns intact while this duplicate
                        // is renamed and trimmed.
                        DataTable l_dt = CurrentAccess.buffer.bfJob.Data.Copy();
                        var dcolist = new List<DataColumn>();
                        foreach (DataColumn dc in l_dt.Columns)
                        {
                            dcolist.Add(dc);
                        }
                        foreach (DataColumn dc in dcolist)
                        {
                            if (dc.ColumnName.ToUpper() == "SJOBCODE")
                            {
                                l_dt.Columns[dc.ColumnName].ColumnName = "Code";
                            }
                            else if (dc.ColumnName.ToUpper() == "SJOBDESCRIPTION")
                            {
                                l_dt.Columns[dc.ColumnName].ColumnName = "Description";
                            }
                            else
                            {
                                l_dt.Columns.Remove(dc);
                            }
                        }
                        l_DataTable = l_dt;
                    }
                    break;
            }

            aDataTable = l_DataTable;
            frmCommonListDialog frm = new frmCommonListDialog(l_DataTable, aType);
            switch (aType)
            {
                case "Job":
                    frm.Text = "Job List";
                    break;
            }
            // On OK the box is cleared first. With a chosen row it shows Code - Description and
            // keeps the bare code in Tag; with no row it stays empty and its Tag is left
            // unchanged.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                aTextBox.Clear();
                if (frm.ResultViewRow != null)
                {
                    aTextBox.Text = frm.ResultViewRow.Cells["Code"].Value + " - " + frm.ResultViewRow.Cells["Description"].Value;
                    aTextBox.Tag = frm.ResultViewRow.Cells["Code"].Value + "";
                }
            }
        }
        #endregion

        #region Common ListView Browse For Report
        /// <summary>
        /// Turns the ListView's item names into a comma-separated list of quoted literals, so items
        /// A01, NOCODE and O'K give 'A01', 'NULL', 'O''K'. NOCODE becomes the text 'NULL', not an
        /// SQL NULL, and an All item is quoted like any other name, giving 'All'. An empty list
        /// gives an empty string.
        /// </summary>
        public static string GetFilterString(ListView aListView)
        {
            string l_Return = string.Empty;
            foreach (ListViewItem item in aListView.Items)
            {
                // The first item starts the list without a separator. After it l_Return is never
                // empty again, because every entry carries its quotes.
                if (string.IsNullOrEmpty(l_Return))
                {
                    if (item.Name == "NOCODE")
                    {
                        l_Return = "'NULL'";
                    }
                    else
                    {
                        l_Return = "'" + EscapeQuote(item.Name) + "'";
                    }
                }
                else
                {
                    l_Return += ", ";
                    if (item.Name == "NOCODE")
                    {
                        l_Return += "'NULL'";
                    }
                    else
                    {
                        l_Return += "'" + EscapeQuote(item.Name) + "'";
                    }

                }
            }
            return l_Return;
        }
        #endregion

        #region Common ListView MouseDown
        /// <summary>
        /// Gives aListView a right-click menu with Remove and Clear All. The lambdas capture
        /// aListView and the menu, so each handler acts on this list alone. Every call creates
        /// another menu and adds another MouseDown handler, so it should run once per list.
        /// </summary>
        public static void InitializeListView(ListView aListView)
        {
            ToolStripMenuItem mnuRemove = new ToolStripMenuItem("Remove");
            // This Name is the key MouseDownEvent uses to find the Remove entry in the menu's
            // Items.
            mnuRemove.Name = "tsmiRemove";
            mnuRemove.Click += (sender, e) => mnuRemove_Click(sender, e, aListView);

            ToolStripMenuItem mnuClear = new ToolStripMenuItem("Clear All");
            mnuClear.Name = "tsmiClear";
            mnuClear.Click += (sender, e) => mnuClear_Click(sender, e, aListView);

            ContextMenuStrip l_cmsMenu = new ContextMenuStrip();
            l_cmsMenu.Items.Add(mnuRemove);
            l_cmsMenu.Items.Add(new ToolStripSeparator());
            l_cmsMenu.Items.Add(mnuClear);

            aListView.MouseDown += (sender, e) => MouseDownEvent(sender, e, l_cmsMenu);
        }

        /// <summary>
        /// Opens the menu at the cursor on a right click. Remove is enabled only when the click
        /// lands on an item whose text is not All, so right-clicking the All item or empty space
        /// disables it. Clear All is always enabled.
        /// </summary>
        private static void MouseDownEvent(Object sender, MouseEventArgs e, ContextMenuStrip aCms)
        {
            if (e.Button == MouseButtons.Right)
            {
                ListView l_lv = (ListView)sender;
                ListViewItem item = l_lv.GetItemAt(e.X, e.Y);
                if (item != null)
                {
                    // This compares the item's displayed text, not its Name.
                    if (item.Text != "All")
                        aCms.Items["tsmiRemove"].Enabled = true;
                    else
                        aCms.Items["tsmiRemove"].Enabled = false;
                }
                else
                    aCms.Items["tsmiRemove"].Enabled = false;
                aCms.Show(l_lv, new Point(e.X, e.Y));
            }
        }

        /// <summary>
        /// Removes every selected item, not only the one under the cursor. When the list's Tag is
        /// set, each table row whose Code equals a removed item's Name is unchecked, so the next
        /// dialog opens matching the list. Tag must then hold a DataTable with Code and Check
        /// columns, or the cast or lookup fails.
        /// </summary>
        private static void mnuRemove_Click(object sender, EventArgs e, ListView aListView)
        {
            foreach (ListViewItem item in aListView.SelectedItems)
            {
                aListView.Items.Remove(item);
                if (aListView.Tag != null)
                {
                    DataTable l_DataTable = (DataTable)aListView.Tag;
                    DataRow[] l_Rows = l_DataTable.Select(String.Format("Code = '{0}'", EscapeQuote(item.Name)));
                    foreach (DataRow row in l_Rows)
                    {
                        row["Check"] = false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the list to its All state. When Tag holds the table, its Check column is dropped
        /// and added again with default true, which marks every existing row as checked in one step
        /// instead of a loop. SetOrdinal(0) puts the column back in front. The table must already
        /// have a Check column, or Remove throws.
        /// </summary>
        private static void mnuClear_Click(object sender, EventArgs e, ListView aListView)
        {
            aListView.Items.Clear();
            ListViewItem newItem = new ListViewItem("All");
            newItem.Name = "All";
            aListView.Items.Add(newItem);
            if (aListView.Tag != null)
            {
                DataColumn newcolumn = new DataColumn("Check", typeof(Boolean));
                newcolumn.DefaultValue = true;
                DataTable l_DataTable = (DataTable)aListView.Tag;
                l_DataTable.Columns.Remove("Check");
                l_DataTable.Columns.Add(newcolumn);
                newcolumn.SetOrdinal(0);
            }
        }
        #endregion


        /// <summary>
        /// Collects the Code and Title of each entry whose IsApply attribute is 1 and whose Type is
        /// BB, in document order, and returns an empty list when nothing matches. The aIsApply and
        /// aType arguments do not affect the result.
        /// </summary>
        public static List<JALRABEXListItemString> GetReportList(bool aIsApply, string aType, XmlDocument aXmlDocument)
        {
            List<JALRABEXListItemString> l_Return = new List<JALRABEXListItemString>();
            // ChildNodes[1] requires at least two top-level nodes, with the entries as children of
            // the second one.
            foreach (XmlNode root in aXmlDocument.ChildNodes[1].ChildNodes)
            {
                // Comment nodes are skipped. Every other child must carry IsApply and Type
                // attributes, and a matching child must also carry Code and Title, or the
                // attribute access throws.
                if (root.NodeType != XmlNodeType.Comment)
                {
                    if (root.Attributes["IsApply"].Value.ToString() == "1" && root.Attributes["Type"].Value == "BB")
                    {
                        string l_Code = root.Attributes["Code"].Value.ToString();
                        l_Return.Add(new JALRABEXListItemString(l_Code, root.Attributes["Title"].Value.ToString()));
                    }

                }
            }
            return l_Return;
        }
    }
}
