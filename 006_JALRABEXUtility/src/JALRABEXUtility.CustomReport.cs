/*
 * Loads company-wide defaults and per-user screen settings from the database and prepares report
 * files and custom-report SQL for the rest of the program. getDefaultData reads the company's
 * defaults row and unpacks its XML property blobs into extra columns on that row and into flags on
 * the shared static CurrentAccess. The grid-layout methods save, load and delete one row per grid
 * column, keyed by company, user and form name. Report layouts are written as files under the
 * Reports subfolder of the local config folder, which getLocalFolder creates on demand. Custom
 * queries flow from fillCustomQuery, which parses the XML into name and SQL pairs, through
 * ReplaceCustomSqlValue, which fills placeholders and resolves optional bracketed sections with
 * ReplaceINValue and ReplaceNullValue, to getCustomSqlDataset, which runs them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Xml;
using Microsoft.Win32;
using JALRABEX.Utility.DataGridViewCustomColumn;
using System.Management;
using JALRABEX.BusinessLayer;

using System.Security;
using System.Security.AccessControl;
using System.Security.Principal;
using Microsoft.Win32.SafeHandles;
using RestSharp;
using System.Web;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using Google.Apis.Gmail.v1;
using Google.Apis.Gmail.v1.Data;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Util.Store;
using Google.Apis.Services;
using MimeKit;
using System.Threading;
using Google.Apis.Download;
using System.Net.Mail;
using System.Net.Mime;
using SendGrid;

namespace JALRABEX.Utility
{
    public partial class JALRABEXUtility
    {
        /// <summary>
        /// Returns the company's defaults row as a DataSet with extra columns derived from its XML
        /// property blobs, and as a side effect sets display and behaviour flags on CurrentAccess;
        /// those flags reflect the stored settings only after this has run.
        /// </summary>
        public static System.Data.DataSet getDefaultData()
        {
            System.Data.DataSet dsDefault;
            Default objDefaultTransaction = new Default(CurrentAccess.cnPublic);
            objDefaultTransaction.sCompanyCode = CurrentAccess.sCompanyCode;
            objDefaultTransaction.WhereFilter = DefaultDC.WhereFilters.sCompanyCode;
            objDefaultTransaction.Open(false);
            // Read is true when the current company has a defaults row; every column added below
            // is written onto Rows[0] of the first table only.
            if (objDefaultTransaction.Read())
            {
                dsDefault = objDefaultTransaction.DataSet;
                // sOtherProperties holds sibling elements without a single root, so it is wrapped
                // in a Property element before parsing; this parse is not guarded, so malformed
                // content throws out of the method.
                string sOtherProperty = dsDefault.Tables[0].Rows[0]["sOtherProperties"].ToString();
                string xmlpar = "<Property>" + sOtherProperty + "</Property>";
                XmlDocument xmlproperties = new XmlDocument();
                xmlproperties.LoadXml(xmlpar);
                // Each setting follows the same pattern: a default value, overwritten by the inner
                // text of the first matching tag, then stored in a new column on the row so
                // callers read it like any table field; defaults differ per setting ("No", "False"
                // or empty).
                string sbooleanstring = "No";
                if (xmlproperties.GetElementsByTagName("UpdateItemDifference").Count != 0)
                    sbooleanstring = xmlproperties.GetElementsByTagName("UpdateItemDifference")[0].InnerText;
                dsDefault.Tables[0].Columns.Add("UpdateItemDifference");
                dsDefault.Tables[0].Rows[0]["UpdateItemDifference"] = sbooleanstring;

                sbooleanstring = "No";
                if (xmlproperties.GetElementsByTagName("UpdateGSTDifference").Count != 0)
                    sbooleanstring = xmlproperties.GetElementsByTagName("UpdateGSTDifference")[0].InnerText;
                dsDefault.Tables[0].Columns.Add("UpdateGSTDifference");
                dsDefault.Tables[0].Rows[0]["UpdateGSTDifference"] = sbooleanstring;

                sbooleanstring = "False";
                if (xmlproperties.GetElementsByTagName("AllowExportExcel").Count != 0)
                    sbooleanstring = xmlproperties.GetElementsByTagName("AllowExportExcel")[0].InnerText;
                dsDefault.Tables[0].Columns.Add("AllowExportExcel");
                dsDefault.Tables[0].Rows[0]["AllowExportExcel"] = sbooleanstring;

                sbooleanstring = "";
                if (xmlproperties.GetElementsByTagName("DocumentBodyFontSize").Count != 0)
                    sbooleanstring = xmlproperties.GetElementsByTagName("DocumentBodyFontSize")[0].InnerText;
                dsDefault.Tables[0].Columns.Add("DocumentBodyFontSize");
                dsDefault.Tables[0].Rows[0]["DocumentBodyFontSize"] = sbooleanstring;

                sbooleanstring = "False";
                if (xmlproperties.GetElementsByTagName("EmbeddedImage").Count != 0)
                    sbooleanstring = xmlproperties.GetElementsByTagName("EmbeddedImage")[0].InnerText;
                dsDefault.Tables[0].Columns.Add("EmbeddedImage");
                dsDefault.Tables[0].Rows[0]["EmbeddedImage"] = sbooleanstring;

                // These flags go straight into CurrentAccess instead of the data set; the
                // comparison is case-sensitive, so only the exact text "True" turns them on,
                // unlike the BandedRow group below, which upper-cases the text first.
                CurrentAccess.isDocumentPreviewDisabled = false;
                if (xmlproperties.GetElementsByTagName("DisableAutoPreview").Count != 0)
                    CurrentAccess.isDocumentPreviewDisabled = (xmlproperties.GetElementsByTagName("DisableAutoPreview")[0].InnerText == "True");
                CurrentAccess.isClearSearchDisabled = false;
                if (xmlproperties.GetElementsByTagName("DisableClearSearch").Count != 0)
                    CurrentAccess.isClearSearchDisabled = (xmlproperties.GetElementsByTagName("DisableClearSearch")[0].InnerText == "True");
                CurrentAccess.isPromptPosting = false;
                if (xmlproperties.GetElementsByTagName("PromptPost").Count != 0)
                    CurrentAccess.isPromptPosting = (xmlproperties.GetElementsByTagName("PromptPost")[0].InnerText == "True");
                CurrentAccess.hideARCost = false;
                if (xmlproperties.GetElementsByTagName("HideARCost").Count != 0)
                    CurrentAccess.hideARCost = (xmlproperties.GetElementsByTagName("HideARCost")[0].InnerText == "True");
                // ItemRefresh is inverted: the tag text "True" turns automatic item refresh off,
                // while a missing tag or any other text leaves it on.
                CurrentAccess.bAutoItemRefresh = true;
                if (xmlproperties.GetElementsByTagName("ItemRefresh").Count != 0)
                    CurrentAccess.bAutoItemRefresh = !(xmlproperties.GetElementsByTagName("ItemRefresh")[0].InnerText == "True");
                sbooleanstring = "False";
                if (xmlproperties.GetElementsByTagName("ShowAccLock1").Count != 0)
                    sbooleanstring = xmlproperties.GetElementsByTagName("ShowAccLock1")[0].InnerText;
                dsDefault.Tables[0].Columns.Add("ShowAccLock1");
                dsDefault.Tables[0].Rows[0]["ShowAccLock1"] = sbooleanstring;
                sbooleanstring = "False";
                if (xmlproperties.GetElementsByTagName("ShowAccLock2").Count != 0)
                    sbooleanstring = xmlproperties.GetElementsByTagName("ShowAccLock2")[0].InnerText;
                dsDefault.Tables[0].Columns.Add("ShowAccLock2");
                dsDefault.Tables[0].Rows[0]["ShowAccLock2"] = sbooleanstring;
                sbooleanstring = "False";
                if (xmlproperties.GetElementsByTagName("ShowAccLock3").Count != 0)
                    sbooleanstring = xmlproperties.GetElementsByTagName("ShowAccLock3")[0].InnerText;
                dsDefault.Tables[0].Columns.Add("ShowAccLock3");
                dsDefault.Tables[0].Rows[0]["ShowAccLock3"] = sbooleanstring;

                sbooleanstring = "False";
                if (xmlproperties.GetElementsByTagName("AllowGstEdit").Count != 0)
                    sbooleanstring = xmlproperties.GetElementsByTagName("AllowGstEdit")[0].InnerText;
                dsDefault.Tables[0].Columns.Add("AllowGstEdit");
                dsDefault.Tables[0].Rows[0]["AllowGstEdit"] = sbooleanstring;

                sbooleanstring = "No";
                if (xmlproperties.GetElementsByTagName("PriceControl").Count != 0)
                    sbooleanstring = xmlproperties.GetElementsByTagName("PriceControl")[0].InnerText;
                dsDefault.Tables[0].Columns.Add("PriceControl");
                dsDefault.Tables[0].Rows[0]["PriceControl"] = sbooleanstring;

                sbooleanstring = "LightGray";
                // AlternateColor is assigned only when the tag exists, so without it
                // CurrentAccess.AlternateColor keeps whatever value it already held.
                if (xmlproperties.GetElementsByTagName("AlternateColor").Count != 0)
                    CurrentAccess.AlternateColor = xmlproperties.GetElementsByTagName("AlternateColor")[0].InnerText;
                CurrentAccess.IsBandedRow = false;
                if (xmlproperties.GetElementsByTagName("BandedRow").Count != 0)
                    CurrentAccess.IsBandedRow = (xmlproperties.GetElementsByTagName("BandedRow")[0].InnerText.ToUpper() == "TRUE");
                CurrentAccess.IsDrawRowLine = false;
                if (xmlproperties.GetElementsByTagName("DrawRowLine").Count != 0)
                    CurrentAccess.IsDrawRowLine = (xmlproperties.GetElementsByTagName("DrawRowLine")[0].InnerText.ToUpper() == "TRUE");
                CurrentAccess.IsShowFilter = false;
                if (xmlproperties.GetElementsByTagName("ShowFilter").Count != 0)
                    CurrentAccess.IsShowFilter = (xmlproperties.GetElementsByTagName("ShowFilter")[0].InnerText.ToUpper() == "TRUE");

                // When isSAM is set, the report list form is forced on and the stored
                // UseReportListForm value is not read.
                if (CurrentAccess.isSAM)
                    CurrentAccess.UseReportListForm = true;
                else
                {
                    CurrentAccess.UseReportListForm = false;
                    if (xmlproperties.GetElementsByTagName("UseReportListForm").Count != 0)
                        CurrentAccess.UseReportListForm = (xmlproperties.GetElementsByTagName("UseReportListForm")[0].InnerText.ToUpper() == "TRUE");
                }
                string tax;
                // DefaultTax comes from a separate blob, sIVOtherProperties; a missing tag makes
                // the indexer return null and the InnerText access throw, and that, like malformed
                // XML, falls back to an empty string.
                try
                {
                    XmlDocument xmlproperty = new XmlDocument();
                    xmlproperty.LoadXml("<Property>" + dsDefault.Tables[0].Rows[0]["sIVOtherProperties"].ToString() + "</Property>");
                    tax = xmlproperty.GetElementsByTagName("DefaultTax")[0].InnerText;
                }
                catch { tax = ""; }
                dsDefault.Tables[0].Columns.Add("DefaultTax");
                dsDefault.Tables[0].Rows[0]["DefaultTax"] = tax;

                string warning;
                // Parsed again on its own so that a failure here does not affect DefaultTax; any
                // failure gives "0".
                try
                {
                    XmlDocument xmlproperty = new XmlDocument();
                    xmlproperty.LoadXml("<Property>" + dsDefault.Tables[0].Rows[0]["sIVOtherProperties"].ToString() + "</Property>");
                    warning = xmlproperty.GetElementsByTagName("WarningTax")[0].InnerText;
                }
                catch { warning = "0"; }
                dsDefault.Tables[0].Columns.Add("WarningTax");
                dsDefault.Tables[0].Rows[0]["WarningTax"] = warning;
            }
            else
            {
                // No defaults row exists for the company yet, so a default record is queued on a
                // transaction, executed, and the method calls itself to read the newly inserted
                // row.
                VALNOLIATransaction objISCDTransaction = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);
                insertNewCompanyDefault(objISCDTransaction, CurrentAccess.sCompanyCode, CurrentAccess.isCompanyGstRegistered);
                // isConnectionRunning is raised only while Execute runs and is cleared again on
                // failure before the exception propagates, so the flag is not left set.
                CurrentAccess.isConnectionRunning = true;
                try { objISCDTransaction.Execute(); }
                catch { CurrentAccess.isConnectionRunning = false; throw; }
                CurrentAccess.isConnectionRunning = false;
                dsDefault = getDefaultData();
            }
            return dsDefault;
        }
        /// <summary>
        /// Sets CurrentAccess.bPreciseSearch from the PreciseSearch tag in the company's
        /// sSOAOtherProperties; it is reset to false first, and any failure (no row, no tag, bad
        /// XML, unconvertible text) is swallowed, leaving it false.
        /// </summary>
        public static void setReportSearch()
        {
            CurrentAccess.bPreciseSearch = false;
            try
            {
                Default objDefaultTransaction = new Default(CurrentAccess.cnPublic);
                objDefaultTransaction.sCompanyCode = CurrentAccess.sCompanyCode;
                objDefaultTransaction.WhereFilter = DefaultDC.WhereFilters.sCompanyCode;
                objDefaultTransaction.Open(false);
                if (objDefaultTransaction.Read())
                {
                    XmlDocument xmldisable = new XmlDocument();
                    xmldisable.LoadXml("<Properties>" + objDefaultTransaction.sSOAOtherProperties + "</Properties>");
                    CurrentAccess.bPreciseSearch = JALRABEXConvert.ToBoolean(xmldisable.GetElementsByTagName("PreciseSearch")[0].InnerText);
                }
            }
            catch { }
        }

        /// <summary>
        /// Applies the saved layout for form sName and the current user to the grid's columns: a
        /// stored width of zero hides the column, any other width shows it at that width, and the
        /// stored order becomes its DisplayIndex.
        /// </summary>
        public static void loadDataGridViewColumn(string sName, DataGridView dgv)
        {
            DataGridViewColumn DC;
            GridColumn objGridColTransaction = new GridColumn(CurrentAccess.cnPublic);
            objGridColTransaction.WhereFilter = GridColumnDC.WhereFilters.ISCDWhereCustom;
            // SqlText wraps each value before it is spliced into the custom WHERE clause; the
            // three keys match those written by saveDataGridViewColumn, so a save followed by a
            // load restores the same layout.
            objGridColTransaction.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sUserId = '" + SqlText(CurrentAccess.sUserId) + "' AND sDocuName = '" + SqlText(sName) + "' ";
            objGridColTransaction.Open(false);
            while (objGridColTransaction.Read())
            {
                try
                {
                    // On the frmDO form with hideDOPrice set, rows for the price, discount, tax,
                    // amount, cost and margin columns are skipped, so their saved layout is not
                    // applied here.
                    if (sName == "frmDO" && CurrentAccess.hideDOPrice
                        && (objGridColTransaction.sColName == "DetailPrice" || objGridColTransaction.sColName == "DetailTPrice" ||
                        objGridColTransaction.sColName == "DetailDiscPct" || objGridColTransaction.sColName == "DetailDiscAmt" ||
                        objGridColTransaction.sColName == "DetailTax" || objGridColTransaction.sColName == "DetailTAmt" ||
                        objGridColTransaction.sColName == "DetailTGst" || objGridColTransaction.sColName == "DetailTTotal" ||
                        objGridColTransaction.sColName == "DetailAAmt" || objGridColTransaction.sColName == "DetailAGst" ||
                        objGridColTransaction.sColName == "DetailATotal" || objGridColTransaction.sColName == "DetailCost" ||
                        objGridColTransaction.sColName == "DetailUCost" || objGridColTransaction.sColName == "DetailMargin")
                        ) continue;

                    // A saved name with no matching grid column gives a null DC; the resulting
                    // exception, like an out-of-range DisplayIndex, is caught, and only that row
                    // is skipped.
                    DC = dgv.Columns[objGridColTransaction.sColName];
                    if (objGridColTransaction.iColWidth != 0)
                    {
                        DC.Visible = true;
                        DC.DisplayIndex = objGridColTransaction.iColOrder;
                        DC.Width = objGridColTransaction.iColWidth;
                    }
                    else
                    {
                        DC.Visible = false;
                        DC.DisplayIndex = objGridColTransaction.iColOrder;
                    }
                    if (DC is DataGridViewCustomColumn.ccComboBoxColumn)
                        ((DataGridViewCustomColumn.ccComboBoxColumn)DC).DropDownWidth = objGridColTransaction.iDropDownWidth;
                }
                catch { }
            }
            // This runs after the saved layout, so for a company not registered for GST the tax
            // columns stay hidden whatever the stored widths say.
            if (!CurrentAccess.isCompanyGstRegistered)
                foreach (DataGridViewColumn dcvTemp in dgv.Columns)
                {
                    if (dcvTemp.Name == "DetailTax" || dcvTemp.Name == "DetailTGst" || dcvTemp.Name == "DetailLGst")
                        dcvTemp.Visible = false;
                }
        }

        /// <summary>
        /// Works like the two-argument overload, except that when the current user has no saved
        /// rows for the form it loads the rows saved under the user id sTemplate instead; this
        /// overload has no frmDO price rule.
        /// </summary>
        public static void loadDataGridViewColumn(string sName, DataGridView dgv, string sTemplate)
        {
            DataGridViewColumn DC;
            GridColumn objGridColTransaction = new GridColumn(CurrentAccess.cnPublic);
            objGridColTransaction.WhereFilter = GridColumnDC.WhereFilters.ISCDWhereCustom;
            objGridColTransaction.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sUserId = '" + SqlText(CurrentAccess.sUserId) + "' AND sDocuName = '" + SqlText(sName) + "' ";
            objGridColTransaction.Open(false);
            // The second Open reuses the same object with the template user's filter; if the
            // template has no rows either, the loop does nothing and the grid keeps its current
            // layout.
            if (objGridColTransaction.RowCount() == 0)
            {
                objGridColTransaction.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sUserId = '" + SqlText(sTemplate) + "' AND sDocuName = '" + SqlText(sName) + "' ";
                objGridColTransaction.Open(false);
            }
            while (objGridColTransaction.Read())
            {
                try
                {
                    DC = dgv.Columns[objGridColTransaction.sColName];
                    if (objGridColTransaction.iColWidth != 0)
                    {
                        DC.Visible = true;
                        DC.DisplayIndex = objGridColTransaction.iColOrder;
                        DC.Width = objGridColTransaction.iColWidth;
                    }
                    else
                    {
                        DC.Visible = false;
                        DC.DisplayIndex = objGridColTransaction.iColOrder;
                    }
                    if (DC is DataGridViewCustomColumn.ccComboBoxColumn)
                        ((DataGridViewCustomColumn.ccComboBoxColumn)DC).DropDownWidth = objGridColTransaction.iDropDownWidth;
                }
                catch { }
            }
            if (!CurrentAccess.isCompanyGstRegistered)
                foreach (DataGridViewColumn dcvTemp in dgv.Columns)
                {
                    if (dcvTemp.Name == "DetailTax" || dcvTemp.Name == "DetailTGst" || dcvTemp.Name == "DetailLGst")
                        dcvTemp.Visible = false;
                }
        }

        /// <summary>
        /// Replaces the current user's saved layout for sName with one row per grid column, in the
        /// shape the load methods read back.
        /// </summary>
        public static void saveDataGridViewColumn(string sName, DataGridView dgv)
        {
            GridColumn objGridColTransaction = new GridColumn(CurrentAccess.cnPublic);
            objGridColTransaction.WhereFilter = GridColumnDC.WhereFilters.ISCDWhereCustom;
            objGridColTransaction.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sUserId = '" + SqlText(CurrentAccess.sUserId) + "' AND sDocuName = '" + SqlText(sName) + "' ";
            // Rows already saved for this company, user and form are deleted first, so columns
            // removed from the grid leave no stale rows and repeated saves do not pile up
            // duplicates.
            objGridColTransaction.Delete(true);
            foreach (DataGridViewColumn dc in dgv.Columns)
            {
                objGridColTransaction.sCompanyCode = CurrentAccess.sCompanyCode;
                objGridColTransaction.sUserId = CurrentAccess.sUserId;
                objGridColTransaction.sDocuName = sName;
                objGridColTransaction.sColName = dc.Name;
                objGridColTransaction.iColOrder = dc.DisplayIndex;
                // Hidden columns are stored with width zero, the value the load methods treat as
                // hidden; DisplayIndex is stored as it is.
                if (dc.Visible) objGridColTransaction.iColWidth = dc.Width;
                else             objGridColTransaction.iColWidth = 0;
                if (dc is DataGridViewCustomColumn.ccComboBoxColumn)
                    objGridColTransaction.iDropDownWidth = ((DataGridViewCustomColumn.ccComboBoxColumn)dc).DropDownWidth;
                else
                    objGridColTransaction.iDropDownWidth = 0;
                // Insert and last-update stamps share one timestamp and user, and the concurrency
                // id starts at 1 for each new row.
                objGridColTransaction.dtInsert_dt = JALRABEXDate.NowFormatted();
                objGridColTransaction.sInsert_id = CurrentAccess.sUserId;
                objGridColTransaction.dtLastUpdate_dt = objGridColTransaction.dtInsert_dt;
                objGridColTransaction.sLastUpdate_id = objGridColTransaction.sInsert_id;
                objGridColTransaction.iConcurrency_id = 1;
                objGridColTransaction.Insert();
            }
        }

        /// <summary>
        /// Deletes the current user's saved layout for sName; after this, the one-argument load
        /// finds no rows and leaves the columns as they are, while the template overload falls back
        /// to the template user's layout.
        /// </summary>
        public static void deleteDataGridViewColumn(string sName, DataGridView dgv)
        {
            GridColumn objGridColTransaction = new GridColumn(CurrentAccess.cnPublic);
            objGridColTransaction.WhereFilter = GridColumnDC.WhereFilters.ISCDWhereCustom;
            objGridColTransaction.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sUserId = '" + SqlText(CurrentAccess.sUserId) + "' AND sDocuName = '" + SqlText(sName) + "' ";
            objGridColTransaction.Delete(true);
        }

        /// <summary>
        /// Returns false when no import setting exists for sType or its iImportType is 0, true for
        /// any type other than 0 or 1, and, for type 1, true only when the grid holds exactly one
        /// row.
        /// </summary>
        public static bool isImportHeader(string sType, DataGridView dgv)
        {
            Import objImportTransaction = new Import(CurrentAccess.cnPublic);
            objImportTransaction.sCompanyCode = CurrentAccess.sCompanyCode;
            objImportTransaction.sDocuType = sType;
            objImportTransaction.WhereFilter = ImportDC.WhereFilters.IX_jalrabexImport;
            objImportTransaction.Open(false);
            if (objImportTransaction.Read())
            {
                if (objImportTransaction.iImportType == 0) return false;
                else if (objImportTransaction.iImportType == 1)
                {
                    // For example, a type-1 setting with a one-row grid gives true, and the same
                    // setting with three rows gives false.
                    if (dgv.Rows.Count == 1) return true; else return false;
                }
                else return true;
            }
            else return false;
        }

        /// <summary>
        /// Returns CurrentAccess.sConfigPath, creating it if needed, or, for a non-empty sName, the
        /// subfolder of that name beneath it, also created on demand; sName is joined with a
        /// backslash, so "Reports" gives the config path plus "\Reports".
        /// </summary>
        public static string getLocalFolder(string sName)
        {
            string sFolder = CurrentAccess.sConfigPath;

            if (!Directory.Exists(sFolder))
                Directory.CreateDirectory(sFolder);

            // An empty sName returns the base folder itself; clearReportFolder relies on this to
            // build its own path.
            if (sName != "")
            {
                sFolder += "\\" + sName;
                if (!Directory.Exists(sFolder))
                    Directory.CreateDirectory(sFolder);
            }
            return sFolder;
        }

        /// <summary>
        /// Removes the Reports folder and everything under it, then recreates it empty, so report
        /// files written earlier by the create methods are discarded.
        /// </summary>
        public static void clearReportFolder()
        {
            string sFolder = getLocalFolder("") + "\\Reports";
            if (Directory.Exists(sFolder))
                Directory.Delete(sFolder, true);
            if (!Directory.Exists(sFolder))
                Directory.CreateDirectory(sFolder);

        }

        /// <summary>
        /// Writes the cheque layout XML to Reports\Cheque.rdlc under the config folder, replacing
        /// any earlier file; sCheque must be well-formed XML or LoadXml throws.
        /// </summary>
        public static void createChequeRDLC(string sCheque)
        {
            string sFile = getLocalFolder("Reports") + "\\Cheque.rdlc";
            createRDLCfile(sCheque, sFile);
        }

        public static void createRDLCfile(string sXml, string sFile)
        {
            XmlDocument xml = new XmlDocument();
            // With no resolver, LoadXml does not fetch external resources such as DTDs or entities
            // referenced by the document.
            xml.XmlResolver = null;
            xml.LoadXml(sXml);
            createRDLCfile(xml, sFile);
        }

        /// <summary>
        /// Any existing file at sFile is removed before Save writes the document there.
        /// </summary>
        public static void createRDLCfile(XmlDocument xml, string sFile)
        {
            DeleteFile(sFile);
            xml.Save(sFile);
        }

        /// <summary>
        /// Looks up the stored report layout by code and writes it to disk, returning the file
        /// path, or an empty string when the table is null, the code has no row, or the sReportFile
        /// column is null.
        /// </summary>
        public static string createCustomReportRDLC(string sCode)
        {
            DataTable dtRDLC = getDataTable("SELECT * FROM jalrabexCustomReport WHERE sReportCode = '" + SqlText(sCode) + "'", false);
            if (dtRDLC == null) return "";
            if (dtRDLC.Rows.Count == 0) return "";
            if (dtRDLC.Rows[0]["sReportFile"] is DBNull) return "";

            // The column is cast to byte[], so it must hold binary data; the byte overload writes
            // those bytes unchanged.
            byte[] BLOBData = (byte[])dtRDLC.Rows[0]["sReportFile"];
            return createCustomReportRDLC(BLOBData);
        }

        /// <summary>
        /// Writes the bytes to the single fixed file Reports\CustomReport.rdlc, so each call
        /// replaces the file from the previous one; any failure, including one from getLocalFolder
        /// or DeleteFile, returns an empty string instead of a path.
        /// </summary>
        public static string createCustomReportRDLC(byte[] rpt)
        {
            try
            {
                string sFile = getLocalFolder("Reports") + "\\CustomReport.rdlc";
                DeleteFile(sFile);
                System.IO.FileStream fs = new System.IO.FileStream(sFile, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                System.IO.BinaryWriter bw = new System.IO.BinaryWriter(fs);
                bw.Write(rpt);
                bw.Flush();
                bw.Close();
                fs.Close();
                fs.Dispose();
                return sFile;
            }
            catch { return ""; }
        }

        /// <summary>
        /// Adds a rule granting full control to the well-known World SID (the Everyone group) to
        /// the file's access list and writes the list back; any failure, such as a missing file or
        /// insufficient rights, is ignored.
        /// </summary>
        public static void setFilePermission(string sFile)
        {
            try
            {
                FileSecurity fsecurity = File.GetAccessControl(sFile);
                fsecurity.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.FullControl, AccessControlType.Allow));
                File.SetAccessControl(sFile, fsecurity);
            }
            catch { }
        }

        /// <summary>
        /// Parses an XML list of Query elements into name and SQL pairs; later code reads the SQL
        /// from Text and the name from Value, and any query already collected is returned even if a
        /// later step fails.
        /// </summary>
        public static List<JALRABEXListItemString> fillCustomQuery(string sQuery)
        {
            List<JALRABEXListItemString> lstQuery = new List<JALRABEXListItemString>();
            try
            {
                XmlDocument xmlQuery = new XmlDocument();
                xmlQuery.XmlResolver = null;
                xmlQuery.LoadXml(sQuery);
                foreach (XmlNode xn in xmlQuery.GetElementsByTagName("Query"))
                {
                    string sName = ""; string sSql = "";
                    foreach (XmlNode xn1 in xn.ChildNodes)
                    {
                        // Child elements are matched case-insensitively, so Name, NAME and name
                        // all count; if a Query repeats a child, the last one wins.
                        switch (xn1.Name.ToUpper())
                        {
                            case "NAME": sName = xn1.InnerText; break;
                            case "SQL": sSql = xn1.InnerText; break;
                        }
                    }
                    // A Query with either part missing or empty is skipped; if the XML cannot be
                    // parsed at all, the catch returns the empty list.
                    if (sName != "" && sSql != "")
                        lstQuery.Add(new JALRABEXListItemString(sName, sSql));
                }
            }
            catch { }
            return lstQuery;
        }

        /// <summary>
        /// Fills placeholders in each query's SQL in place: first every "key=value" parameter, then
        /// the built-in tokens for the company, the decimal format and the accounting period's
        /// start and end dates.
        /// </summary>
        public static void ReplaceCustomSqlValue(List<JALRABEXListItemString> lstQuery, List<string> lstParameter)
        {
            string sKey;
            string sValue;
            int position;
            foreach (string sTemp in lstParameter)
            {
                // Each entry is split at its first "=", so the value may itself contain "="; an
                // entry without "=" gives position -1 and Substring throws. For example,
                // "Cust=C001" replaces every "@Cust" with C001, and because Replace is plain text
                // it also rewrites the start of a longer "@CustType".
                position = sTemp.IndexOf("=");
                sKey = sTemp.Substring(0, position);
                sValue = sTemp.Substring(position + 1);
                foreach (JALRABEXListItemString qTemp in lstQuery)
                    qTemp.Text = qTemp.Text.Replace("@" + sKey, sValue);
            }

            // Parameters go first, so a parameter named Company would turn "@@Company" into "@"
            // followed by its value; the same applies to DecimalFormat, FSD and FED.
            foreach (JALRABEXListItemString qTemp in lstQuery)
            {
                qTemp.Text = qTemp.Text.Replace("@@Company", CurrentAccess.sCompanyCode);
                if (qTemp.Text.Contains("@@DecimalFormat"))
                {
                    // The format always has six decimal positions: the first iDec are "0" and the
                    // rest "#". With 2 decimals the result is "#,##0.00####", with 0 it is
                    // "#,##0.######", and 6 or more give six zeros.
                    int iDec = getDecimalPlace(CurrentAccess.sCompanyCurrency);
                    string sTemp = "#,##0.";
                    for (int i = 0; i < 6; i++)
                    {
                        if (iDec > i) sTemp += "0";
                        else sTemp += "#";
                    }
                    qTemp.Text = qTemp.Text.Replace("@@DecimalFormat", sTemp);
                }
                // @@FSD and @@FED become the company accounting period's start and end computed
                // for today's date, converted to database text by DateToDBString.
                qTemp.Text = qTemp.Text.Replace("@@FSD", JALRABEXDate.DateToDBString(getCompanyStartAccPeriod(DateTime.Today), true));
                qTemp.Text = qTemp.Text.Replace("@@FED", JALRABEXDate.DateToDBString(getCompanyEndAccPeriod(DateTime.Today), false));
            }
        }

        public static void ReplaceCustomSqlValue(List<JALRABEXListItemString> lstQuery, List<JALRABEXListItemString> lstParameter)
        {
            // Parameters are substituted before the built-in tokens, so a parameter named Company
            // or Currency would consume part of "@@Company" or "@@Currency", leaving "@" plus its
            // value.
            foreach (JALRABEXListItemString oListItem in lstParameter)
            {
                foreach (JALRABEXListItemString qTemp in lstQuery)
                    qTemp.Text = qTemp.Text.Replace("@" + oListItem.Value, oListItem.Text);
            }

            foreach (JALRABEXListItemString qTemp in lstQuery)
            {
                qTemp.Text = qTemp.Text.Replace("@@Company", CurrentAccess.sCompanyCode);
                qTemp.Text = qTemp.Text.Replace("@@Currency", CurrentAccess.sCompanyCurrency);
                if (qTemp.Text.Contains("@@DecimalFormat"))
                {
                    int iDec = getDecimalPlace(CurrentAccess.sCompanyCurrency);
                    string sTemp = "#,##0.";
                    for (int i = 0; i < 6; i++)
                    {
                        if (iDec > i) sTemp += "0";
                        else sTemp += "#";
                    }
                    qTemp.Text = qTemp.Text.Replace("@@DecimalFormat", sTemp);
                }
                qTemp.Text = qTemp.Text.Replace("@@FSD", JALRABEXDate.DateToDBString(getCompanyStartAccPeriod(DateTime.Today), true));
                qTemp.Text = qTemp.Text.Replace("@@FED", JALRABEXDate.DateToDBString(getCompanyEndAccPeriod(DateTime.Today), false));

                // Order matters: ReplaceINValue needs the braces still in place to find IN
                // clauses, and placeholders not yet filled still contain "@", so those sections
                // are left for the next two calls.
                qTemp.Text = ReplaceINValue(qTemp.Text, "{", "}");
                // Square-bracket sections still holding an "@" become "1 = 0", making the
                // condition false, while brace sections become "1 = 1", dropping the condition;
                // filled sections just lose their brackets. Example: "WHERE [sCode = '@Code'] AND
                // {sArea = '@Area'}" with only Code=C1 becomes "WHERE sCode = 'C1' AND 1 = 1".
                qTemp.Text = ReplaceNullValue(qTemp.Text, "[", "]", "1 = 0");
                qTemp.Text = ReplaceNullValue(qTemp.Text, "{", "}", "1 = 1");
            }
        }

        public static string ReplaceFilterTitleValue(string sFilter, List<JALRABEXListItemString> lstParameter)
        {
            string sReplace = sFilter;
            foreach (JALRABEXListItemString oListItem in lstParameter)
                sReplace = sReplace.Replace("@" + oListItem.Value, oListItem.Text);

            sReplace = ReplaceNullValue(sReplace, "[", "]", "");
            sReplace = ReplaceNullValue(sReplace, "{", "}", "");
            return sReplace.Trim();

        }

        /// <summary>
        /// Resolves each sBegin...sEnd section from the left: a section whose content contains "@"
        /// is replaced by sReplace, otherwise only the delimiters are removed; an sBegin with no
        /// closing sEnd takes the rest of the string as its content.
        /// </summary>
        public static string ReplaceNullValue(string sString, string sBegin, string sEnd, string sReplace)
        {
            string sResult = sString;
            int iBegin;
            int iEnd;
            string sTemp;
            while (sResult.IndexOf(sBegin) != -1)
            {
                iBegin = sResult.IndexOf(sBegin);
                // iEnd is measured from the character after the opening delimiter, so
                // Substring(iBegin + 1, iEnd) is exactly the content. For "a [x @y] b", iBegin is
                // 2, iEnd is 4 and the content is "x @y".
                iEnd = sResult.Substring(iBegin + 1).IndexOf(sEnd);

                sTemp = String.Empty;
                if (iEnd != -1)
                {
                    sTemp = sResult.Substring(iBegin + 1, iEnd);
                    // String.Replace rewrites every identical section at once, so repeated
                    // sections are handled in one pass, and the loop ends once no sBegin remains.
                    if (sTemp.Contains("@"))
                        sResult = sResult.Replace(sBegin + sTemp + sEnd, sReplace);
                    else
                        sResult = sResult.Replace(sBegin + sTemp + sEnd, sTemp);
                }
                else
                {
                    sTemp = sResult.Substring(iBegin + 1);
                    if (sTemp.Contains("@"))
                        sResult = sResult.Replace(sBegin + sTemp, sReplace);
                    else
                        sResult = sResult.Replace(sBegin + sTemp, sTemp);
                }
            }
            return sResult;
        }

        /// <summary>
        /// Rewrites IN and NOT IN conditions inside sBegin...sEnd sections that contain no "@",
        /// wrapping the left operand in ISNULL(...,'NULL') so that a null column compares as the
        /// text 'NULL'; the delimiters are removed from each rewritten section, and sections
        /// without an IN clause are left for ReplaceNullValue.
        /// </summary>
        public static string ReplaceINValue(string sString, string sBegin, string sEnd)
        {
            string sResult = sString;
            int iBegin = 0;
            int iEnd;
            string sTemp, sTempB;

            while (sResult.IndexOf(sBegin, iBegin) != -1)
            {
                iBegin = sResult.IndexOf(sBegin, iBegin);
                iEnd = sResult.Substring(iBegin + 1).IndexOf(sEnd);
                // iEnd is relative to the character after the opening delimiter, so iBegin + iEnd
                // + 1 is the closing delimiter's index, and the next search starts there. For "a
                // {x IN (1)} b", the opening is at 2, iEnd is 8, iBegin becomes 11, and the
                // content read from index 3 is "x IN (1)".
                iBegin = iBegin + iEnd + 1;

                sTemp = String.Empty;
                sTempB = String.Empty;
                if (iEnd != -1)
                {
                    // sTempB is the content plus the closing delimiter, so sBegin + sTempB is the
                    // whole section to replace.
                    sTempB = sResult.Substring(iBegin - iEnd, iEnd + 1);
                    sTemp = sResult.Substring(iBegin - iEnd, iEnd);

                    #region NOT IN or IN
                    // The left operand is everything before the keyword, so "x IN (1)" becomes
                    // "ISNULL( x,'NULL') IN (1)"; forms written with and without a space before
                    // "(" are both matched, and the "(" forms gain that space.
                    if (sTemp.Contains(" NOT IN ") && !sTemp.Contains("@"))
                    {
                        string sLeft = sTemp.Substring(0, sTemp.IndexOf(" NOT IN "));
                        sTemp = sTemp.Replace(sLeft + " NOT IN ", "ISNULL( " + sLeft + ",'NULL') NOT IN ");
                        sResult = sResult.Replace(sBegin + sTempB, sTemp);
                    }
                    if (sTemp.Contains(" NOT IN(") && !sTemp.Contains("@"))
                    {
                        string sLeft = sTemp.Substring(0, sTemp.IndexOf(" NOT IN("));
                        sTemp = sTemp.Replace(sLeft + " NOT IN(", "ISNULL( " + sLeft + ",'NULL') NOT IN (");
                        sResult = sResult.Replace(sBegin + sTempB, sTemp);
                    }
                    else if (sTemp.Contains(" IN ") && !sTemp.Contains("@"))
                    {
                        string sLeft = sTemp.Substring(0, sTemp.IndexOf(" IN "));
                        sTemp = sTemp.Replace(sLeft + " IN ", "ISNULL( " + sLeft + ",'NULL') IN ");
                        sResult = sResult.Replace(sBegin + sTempB, sTemp);
                    }
                    else if (sTemp.Contains(" IN(") && !sTemp.Contains("@"))
                    {
                        string sLeft = sTemp.Substring(0, sTemp.IndexOf(" IN("));
                        sTemp = sTemp.Replace(sLeft + " IN(", "ISNULL( " + sLeft + ",'NULL') IN (");
                        sResult = sResult.Replace(sBegin + sTempB, sTemp);
                    }
                    #endregion
                }
            }
            return sResult;
        }

        /// <summary>
        /// Runs each query and adds its result as a table named after the query; a query that
        /// fails, or whose name duplicates a table already added, is skipped silently, so the data
        /// set may hold fewer tables than lstQuery.
        /// </summary>
        public static DataSet getCustomSqlDataset(List<JALRABEXListItemString> lstQuery)
        {
            DataSet dsQuery = new DataSet();
            foreach (JALRABEXListItemString oTemp in lstQuery)
            {
                try
                {
                    DataTable dtQuery = getDataTable(oTemp.Text, false);
                    dtQuery.TableName = oTemp.Value;
                    // Copy gives a table that no other DataSet owns, which Tables.Add requires.
                    dsQuery.Tables.Add(dtQuery.Copy());
                }
                catch { }
            }
            return dsQuery;
        }

        /// <summary>
        /// Returns the stored SQL text for a query type and code, choosing the log variant when
        /// isLog is set, or an empty string when no such query exists.
        /// </summary>
        public static string getQuerySql(String sType, String sCode, bool isLog)
        {
            // Reserved codes skip the lookup: "*" maps to "_00_", an empty code to "_01_", and
            // "_02_" and "_03_" are returned unchanged, so callers must handle these markers
            // themselves.
            if (sCode == "*" || sCode == "_00_") return "_00_";
            if (sCode == "" || sCode == "_01_") return "_01_";
            if (sCode == "_02_" || sCode == "_03_") return sCode;
            
            Query objQueryTransaction = new Query(CurrentAccess.cnPublic);
            objQueryTransaction.sQueryType = sType;
            objQueryTransaction.sQueryCode = sCode;
            objQueryTransaction.WhereFilter = QueryDC.WhereFilters.IX_jalrabexQuery;
            objQueryTransaction.Open(false);
            if (objQueryTransaction.Read())
            {
                if (isLog)
                    return objQueryTransaction.sQuerySqlLog;
                else
                    return objQueryTransaction.sQuerySql;
            }
            else
                return "";
        }

        /// <summary>
        /// Loads control settings for form sForm: a template user reads the rows saved under its
        /// own id, and any other user reads the rows saved under its assigned template user; the
        /// data set is returned even when it has no rows.
        /// </summary>
        public static DataSet getControlType(string sForm)
        {
            ControlType objControlTypeTransaction = new ControlType(CurrentAccess.cnPublic);
            objControlTypeTransaction.WhereFilter = ControlTypeDC.WhereFilters.VALNOLIAWhereCustom;
            if (CurrentAccess.isTemplateUser)
                objControlTypeTransaction.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sUserId = '" + SqlText(CurrentAccess.sUserId) + "' AND sDocuName = '" + SqlText(sForm) + "' ";
            else
                objControlTypeTransaction.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sUserId = '" + SqlText(CurrentAccess.sUserTemplate) + "' AND sDocuName = '" + SqlText(sForm) + "' ";

            objControlTypeTransaction.Open(false);
            return objControlTypeTransaction.DataSet;
        }
    }
}
