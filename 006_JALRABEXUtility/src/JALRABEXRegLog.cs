/*
 * Records audit entries through a Reg_Log object. Each entry's insert and update fields are
 * stamped with the current formatted time and the CurrentAccess user id. The key is prefixed with
 * the company code and a pipe. InsertRegLog turns the rows of a DataTable into an XML string under
 * an Info element whose Value attribute holds the status. InsertGSTLog writes only the status and
 * an optional ID element. Both methods end by assigning the XML and calling Insert.
 */
using System;
using System.Data;
using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility { 
    public class JALRABEXRegLog {

        public static void InsertRegLog(string sTable, string sKey, DataTable dt, string sStatus)
        {
            Reg_Log reg_logBus = new Reg_Log(CurrentAccess.cnPublic);
            reg_logBus.dtInsert_dt = JALRABEXDate.NowFormatted();
            reg_logBus.sInsert_id = CurrentAccess.sUserId;
            reg_logBus.dtLastUpdate_dt = JALRABEXDate.NowFormatted(); 
            reg_logBus.sLastUpdate_id = CurrentAccess.sUserId;
            reg_logBus.sRegTable = sTable;
            // For company code A1 and key 100 the stored key is A1|100.
            reg_logBus.sRegKey = CurrentAccess.sCompanyCode + "|" + sKey; 

            // sStatus and column values are XML-escaped before being concatenated.
            string sXML = "<Info Value=\"" + System.Security.SecurityElement.Escape(sStatus) + "\">";
            // Matching is case-insensitive, so "update" also writes rows. DELETE, and any status
            // not listed, leaves the Info element empty.
            switch (sStatus.ToUpper())
            {
                case "INSERT":
                case "UPDATE":
                case "CHANGE PASSWORD":
                    if (dt.Rows.Count == 0)
                        break; 
                    // Each row gets its own Data element, with one child element per column named
                    // after that column.
                    foreach (DataRow row in dt.Rows)
                    {
                        sXML += "<Data>";
                        foreach (DataColumn column in dt.Columns)
                        {
                            // These audit and concurrency columns are skipped, so each Data
                            // element holds only the row's own values.
                            if (column.ColumnName == "sInsert_id" || column.ColumnName == "dtInsert_dt" || column.ColumnName == "sLastUpdate_id"
                                || column.ColumnName == "dtLastUpdate_dt" || column.ColumnName == "iConcurrency_id")
                                continue;
                            sXML += "<" + column.ColumnName + ">" + System.Security.SecurityElement.Escape(row[column.ColumnName].ToString()) + "</" + column.ColumnName + ">";
                        }
                        sXML += "</Data>";
                    }
                    break;

                case "DELETE":

                    break;
            }
            sXML += "</Info>";
            reg_logBus.sRegXML = sXML;
            reg_logBus.Insert();
        }

        public static void InsertGSTLog(string sTable, string sKey, DataTable dt, string sStatus, string sInfo)
        {
            Reg_Log reg_logBus = new Reg_Log(CurrentAccess.cnPublic);
            reg_logBus.dtInsert_dt = JALRABEXDate.NowFormatted();
            reg_logBus.sInsert_id = CurrentAccess.sUserId;
            reg_logBus.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            reg_logBus.sLastUpdate_id = CurrentAccess.sUserId;
            reg_logBus.sRegTable = sTable;
            reg_logBus.sRegKey = CurrentAccess.sCompanyCode + "|" + sKey;

            string sXML = "<Info Value=\"" + sStatus + "\">";
            // An empty sInfo gives just the Info element with no ID child.
            if (sInfo != "")
                sXML += "<ID>" + sInfo + "</ID>";

            sXML += "</Info>";

            reg_logBus.sRegXML = sXML;
            reg_logBus.Insert();
        }
    }
}
