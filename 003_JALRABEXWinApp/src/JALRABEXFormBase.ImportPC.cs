/*
 * Lets the user pick a CSV file and imports petty cash documents from it into the current company.
 * The first field of each row sets its kind: "1" starts a new header and "2" adds a detail line to
 * the latest header, while any other row is skipped. Headers take their date, name and remark from
 * the row and every other field from the current company, user and system defaults. Each header is
 * then inserted on its own through tranInsertCSV, right after changeRunNumName. Failed inserts are
 * gathered and shown together in one message box.
 */
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Text.RegularExpressions;

namespace JALRABEX.WinApp
{
    public partial class JALRABEXFormBase : Form, IFccReportViewer
    {
        /// <summary>
        /// Reads the whole file into PCBL objects first and only then writes them, so a parse error
        /// stops the import before anything is inserted.
        /// </summary>
        private void ImportPC()
        {
            string sFilename = "";
            using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
            {
                openFileDialog1.Title = "SELECT CSV File";
                openFileDialog1.Filter = "CSV File|*.csv";
                DialogResult dResult = openFileDialog1.ShowDialog();
                if (dResult == DialogResult.OK)
                    sFilename = openFileDialog1.FileName;
            }
            // Cancelling the dialog leaves the name empty, so the method returns without reading
            // anything.
            if (sFilename == "")
                return;

            var lines = new List<string>();

            var pcs = new List<PCBL>();
            DataRow drSystemDefault = CurrentAccess.drSystemDefault;
            // Splits only on commas followed by an even number of double quotes, meaning commas
            // outside quoted fields; for example 1,"a,b",c gives 1, "a,b" and c, with the quotes
            // still on and stripped below.
            Regex CSVParser = new Regex(",(?=(?:[^\"]*\"[^\"]*\")*(?![^\"]*\"))");
            using (StreamReader sr = new StreamReader(sFilename))
            {
                PCBL pc = null;
                string sDocRef = "";
                int iDecimal = JALRABEXUtility.getDecimalPlace(CurrentAccess.sCompanyCurrency);
                while (!sr.EndOfStream)
                {
                    string data = sr.ReadLine();
                    string[] values = CSVParser.Split(data);
                    // A new "1" row closes the header built so far by adding it to pcs.
                    if (values[0] == "1")
                    {
                        if (pc != null)
                            pcs.Add(pc);
                        pc = new PCBL(CurrentAccess.cnPublic);
                        for (int i = 1; i < values.Length; i++)
                        {
                            // Removes one surrounding pair of quotes from a field longer than one
                            // character, so "Taxi" becomes Taxi.
                            if (values[i].Length > 1 && values[i].Substring(0, 1) == "\"" && values[i].Substring(values[i].Length - 1, 1) == "\"")
                            {
                                values[i] = values[i].Substring(1);
                                values[i] = values[i].Substring(0, values[i].Length - 1);
                            }
                        }
                        pc.sCompanyCode = CurrentAccess.sCompanyCode;
                        // Header columns: 1 is the date, rewritten as yyyy-MM-dd, 3 is the name
                        // and 4 is the remark; column 2 is not read.
                        pc.dtPCDate = JALRABEXConvert.ToDateTime(values[1]).ToString("yyyy-MM-dd");
                        pc.sPCName = values[3];
                        pc.sPCNum = "";
                        pc.sPCRef = "";
                        pc.sPCMode = drSystemDefault["sPCMode"] + "";
                        pc.sCurrencyCode = CurrentAccess.sCompanyCurrency;
                        pc.nPCExchange = 1;
                        pc.sPCRemark = values[4];
                        pc.isPCVoid = false;
                        pc.sDocuTitle = drSystemDefault["sPCDocuTitle"] + "";
                        pc.sDocuRef1 = "";
                        pc.sDocuRef2 = "";
                        pc.sDocuRef3 = "";
                        pc.sDocuRef4 = "";
                        pc.sDocuRef5 = "";
                        pc.sPCComment = "";
                        // Insert and last-update stamps share one time and user, and the detail
                        // lines copy them too.
                        pc.dtInsert_dt = JALRABEXDate.NowFormatted();
                        pc.sInsert_id = CurrentAccess.sUserId;
                        pc.dtLastUpdate_dt = pc.dtInsert_dt;
                        pc.sLastUpdate_id = pc.sInsert_id;
                    }
                    else if (values[0] == "2")
                    {
                        // A "2" row needs an earlier "1" row; without one, pc is null and reading
                        // its fields throws.
                        PCBL.DtlBO dtl = new PCBL.DtlBO(CurrentAccess.cnPublic);
                        dtl.sCompanyCode = pc.sCompanyCode;
                        dtl.sPCNum = pc.sPCNum;
                        for (int i = 1; i < values.Length; i++)
                        {
                            if (values[i].Length > 1)
                            {
                                if (values[i].Substring(0, 1) == "\"" && values[i].Substring(values[i].Length - 1, 1) == "\"")
                                {
                                    values[i] = values[i].Substring(1);
                                    values[i] = values[i].Substring(0, values[i].Length - 1);
                                }
                            }
                        }
                        // Every imported line gets chart code EXP9999 and tax code TX7, whatever
                        // the file holds.
                        string sChartCode = "EXP9999";
                        dtl.sCompanyCode = pc.sCompanyCode;
                        dtl.sPCNum = pc.sPCNum;
                        dtl.sChartCode = sChartCode;
                        dtl.dtPCDtlDate = null;
                        dtl.sPCDtlInvoice = null;
                        dtl.sPCDtlPermit = null;
                        // Detail columns: 2 is the description, 3 the job code, 4 the amount and 5
                        // the GST.
                        dtl.sPCDtlDescription = values[2];
                        dtl.nPCDtlTAmt = JALRABEXConvert.ToDecimal(values[4]);
                        dtl.nPCDtlTGst = JALRABEXConvert.ToDecimal(values[5]);
                        // For example, an amount of 10.00 and GST of 0.70 give a total of 10.70,
                        // and the A amounts copy the T amounts.
                        dtl.nPCDtlTTotal = dtl.nPCDtlTAmt + dtl.nPCDtlTGst;
                        dtl.nPCDtlAAmt = dtl.nPCDtlTAmt;
                        dtl.nPCDtlAGst = dtl.nPCDtlTGst;
                        dtl.nPCDtlATotal = dtl.nPCDtlAAmt + dtl.nPCDtlAGst;
                        // The L amounts copy the T amounts only when the company currency equals
                        // the GST currency; otherwise they are 0, so the L total is 0 too.
                        if (CurrentAccess.sCompanyCurrency == CurrentAccess.sCompanyGstCurrency)
                        {
                            dtl.nPCDtlLAmt = dtl.nPCDtlTAmt;
                            dtl.nPCDtlLGst = dtl.nPCDtlTGst;
                        }
                        else
                        {
                            dtl.nPCDtlLAmt = 0;
                            dtl.nPCDtlLGst = 0;
                        }
                        dtl.nPCDtlLTotal = dtl.nPCDtlLAmt + dtl.nPCDtlLGst;
                        dtl.sJobCode = values[3];
                        dtl.sInsert_id = pc.sLastUpdate_id;
                        dtl.dtInsert_dt = pc.dtLastUpdate_dt;
                        dtl.sLastUpdate_id = pc.sLastUpdate_id;
                        dtl.dtLastUpdate_dt = pc.dtLastUpdate_dt;
                        dtl.sTaxCode = "TX7";
                        pc.DtlList.Add(dtl);
                    }
                }
                // The last header has no "1" row after it to add it, so it is added here.
                if (pc != null)
                    pcs.Add(pc);
            }
            List<string> errors = new List<string>();
            foreach (PCBL pc in pcs)
            {
                try
                {
                    // The run name is refreshed before each insert, and each document gets its own
                    // try, so one failure does not stop the rest.
                    changeRunNumName();
                    pc.tranInsertCSV(sRunName);
                }
                catch (Exception ex)
                {
                    // Matches constraint names in the database error text and turns them into
                    // short messages; any other error keeps its own message.
                    if (ex.Message.Contains("FK_jalrabexPCDtl_jalrabexChart"))
                        errors.Add(pc.sPCNum + ": Invalid Chart of Account");
                    else if (ex.Message.Contains("IX_jalrabexPC"))
                        errors.Add(pc.sPCNum + ": Petty Cash already exist");
                    else
                        errors.Add(pc.sPCNum + ": " + ex.Message);
                }
            }
            if (errors.Count > 0)
            {
                string sError = "";
                foreach (string s in errors)
                {
                    // Joins the errors with newlines so the text does not start with a blank line.
                    if (sError == "")
                        sError += s;
                    else
                        sError += Environment.NewLine + s;
                }
                NorsaVexMessageBox.Show("Unable to add the following Petty Cash:", "Import", sError);
            }
        }
    }
}
