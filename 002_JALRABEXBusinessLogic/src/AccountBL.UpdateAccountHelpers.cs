/*
 * Works out the next general-ledger group number and copies a GL entry into a new GLSummary row
 * marked for insert. getNextGroupNum reads a per-company counter from jalrabexTableId when that
 * table exists in the current schema, or else the highest iGLGroup already in jalrabexGL, and
 * returns one more than what it finds. duplicateGL copies every field of a GL object onto a
 * GLSummary built on the class's cnSQL connection. It keeps only the document-number field that
 * matches the entry's document type and sets the other document-number fields to null.
 */
using System;
using System.Data.SqlClient;

using JALRABEX.Utility;
using JALRABEX.BusinessLayer;

namespace JALRABEX.BusinessLogic
{
    public partial class AccountBL
    {
        private int getNextGroupNum()
        {
            // Starts at 0 so that any path that finds no stored number returns 1.
            int GroupNum = 0;
            //check for 'jalrabexTableId' table for next group num
            var strSQL = "SELECT * FROM sys.tables where name = 'jalrabexTableId' AND schema_id IN (SELECT SCHEMA_ID())";
            // An empty result means the counter table is not in the caller's default schema, and
            // the method falls back to the GL table.
            var dt = JALRABEXUtility.getDataTable(strSQL, false);
            // Appending "" turns a null company code into an empty string. Doubling each single
            // quote lets the code sit inside the quoted SQL literals built below.
            var companyCode = (CurrentAccess.sCompanyCode + "").Replace("'", "''");
            if (dt.Rows.Count == 0)
            {
                //if there is no such table, get the latest group in GL
                strSQL = "SELECT MAX(iGLGroup) AS iGroup FROM jalrabexGL WHERE sCompanyCode = '" + companyCode + "'";
                // For example, if the company's highest existing iGLGroup is 41, GroupNum becomes
                // 41 and the method returns 42.
                dt = JALRABEXUtility.getDataTable(strSQL, false);
                if (dt.Rows.Count > 0)
                    GroupNum = JALRABEXConvert.ToInt32(dt.Rows[0]["iGroup"] + "");
            }
            else
            {
                //if we got the table, get the next group num
                //get next GLGroup in table
                strSQL = "SELECT iTableId FROM jalrabexTableId WHERE sCompanyCode = '" + companyCode + "' AND sTableName = 'jalrabexGL_Group'";
                dt = JALRABEXUtility.getDataTable(strSQL, false);
                // When the counter table exists but has no 'jalrabexGL_Group' row for this
                // company, GroupNum stays 0 and the method returns 1 without consulting the GL
                // table.
                if (dt.Rows.Count > 0)
                {
                    // The counter holds the last group number used for this company, so a stored
                    // 41 gives 42. Nothing here writes the counter back.
                    GroupNum = JALRABEXConvert.ToInt32(dt.Rows[0]["iTableId"]);
                    // Gives the same result as the shared return below.
                    return GroupNum + 1;
                }
            }
            return GroupNum + 1;
        }

        private GLSummary duplicateGL(GL BOgl)
        {
            // The copy is built on this class's cnSQL connection, not on the source GL's
            // connection.
            GLSummary BOGLSummary = new GLSummary(cnSQL);

            // Marking the object as an insert makes it a new summary row rather than an update of
            // an existing one.
            BOGLSummary.TransType = VALNOLIATransTypeEnum.Insert;

            BOGLSummary.sCompanyCode = BOgl.sCompanyCode;
            BOGLSummary.iGLGroup = BOgl.iGLGroup;
            BOGLSummary.dtGLPostDate = BOgl.dtGLPostDate;
            BOGLSummary.dtGLDate = BOgl.dtGLDate;
            BOGLSummary.sChartCode = BOgl.sChartCode;
            BOGLSummary.sItemCode = BOgl.sItemCode;
            BOGLSummary.isCurrentDocu = BOgl.isCurrentDocu;
            BOGLSummary.isGLDebit = BOgl.isGLDebit;
            BOGLSummary.sCurrencyCode = BOgl.sCurrencyCode;
            BOGLSummary.nQty = BOgl.nQty;
            BOGLSummary.nExchange = BOgl.nExchange;
            BOGLSummary.nGLTAmt = BOgl.nGLTAmt;
            BOGLSummary.nGLAAmt = BOgl.nGLAAmt;
            BOGLSummary.nGLLAmt = BOgl.nGLLAmt;
            BOGLSummary.nTaxTAmt = BOgl.nTaxTAmt;
            BOGLSummary.nTaxAAmt = BOgl.nTaxAAmt;
            BOGLSummary.nTaxLAmt = BOgl.nTaxLAmt;
            BOGLSummary.nTaxTTotal = BOgl.nTaxTTotal;
            BOGLSummary.nTaxATotal = BOgl.nTaxATotal;
            BOGLSummary.nTaxLTotal = BOgl.nTaxLTotal;
            BOGLSummary.sDocuType = BOgl.sDocuType;
            BOGLSummary.sBPCode = BOgl.sBPCode;
            BOGLSummary.sGLName = BOgl.sGLName;
            BOGLSummary.sGLDescription = BOgl.sGLDescription;
            BOGLSummary.sDocuNum = BOgl.sDocuNum;

            // Each document type keeps only its own number field, and every other number field is
            // explicitly set to null. For example, sDocuType "IV" copies sIVNum and nulls sDONum,
            // sRONum, sSINum, sRPNum, sPCNum, sCDNum, sJENum and sSANum. A type not listed in any
            // of these checks leaves all nine fields null.
            if (BOgl.sDocuType == "DO") BOGLSummary.sDONum = BOgl.sDONum; else BOGLSummary.FieldToNull(GLDCSchema.sDONum);
            if (BOgl.sDocuType == "IV" || BOgl.sDocuType == "OI") BOGLSummary.sIVNum = BOgl.sIVNum; else BOGLSummary.FieldToNull(GLDCSchema.sIVNum);
            if (BOgl.sDocuType == "RO") BOGLSummary.sRONum = BOgl.sRONum;else BOGLSummary.FieldToNull(GLDCSchema.sRONum);
            if (BOgl.sDocuType == "SI" || BOgl.sDocuType == "OS") BOGLSummary.sSINum = BOgl.sSINum; else BOGLSummary.FieldToNull(GLDCSchema.sSINum);
            if (BOgl.sDocuType == "RV" || BOgl.sDocuType == "PV") BOGLSummary.sRPNum = BOgl.sRPNum; else BOGLSummary.FieldToNull(GLDCSchema.sRPNum);
            if (BOgl.sDocuType == "PC") BOGLSummary.sPCNum = BOgl.sPCNum; else BOGLSummary.FieldToNull(GLDCSchema.sPCNum);
            if (BOgl.sDocuType == "DN" || BOgl.sDocuType == "CN" || BOgl.sDocuType == "SD" || BOgl.sDocuType == "SC") BOGLSummary.sCDNum = BOgl.sCDNum; else BOGLSummary.FieldToNull(GLDCSchema.sCDNum);
            if (BOgl.sDocuType == "JE" || BOgl.sDocuType == "OJ") BOGLSummary.sJENum = BOgl.sJENum; else BOGLSummary.FieldToNull(GLDCSchema.sJENum);
            if (BOgl.sDocuType == "SA" || BOgl.sDocuType == "OA") BOGLSummary.sSANum = BOgl.sSANum; else BOGLSummary.FieldToNull(GLDCSchema.sSANum);

            // The remaining reference, tax, IAF and audit fields are copied unchanged.
            BOGLSummary.sDocuRef = BOgl.sDocuRef;
            BOGLSummary.sEmployeeCode = BOgl.sEmployeeCode;
            BOGLSummary.sTaxCode = BOgl.sTaxCode;
            BOGLSummary.sJobCode = BOgl.sJobCode;
            BOGLSummary.dtGLDueDate = BOgl.dtGLDueDate;
            BOGLSummary.iGLVersion = BOgl.iGLVersion;
            BOGLSummary.sGLRemark = BOgl.sGLRemark;
            BOGLSummary.sGLRef_1 = BOgl.sGLRef_1;
            BOGLSummary.sGLRef_2 = BOgl.sGLRef_2;
            BOGLSummary.sGLRef_3 = BOgl.sGLRef_3;
            BOGLSummary.sGLRef_4 = BOgl.sGLRef_4;
            BOGLSummary.sGLRef_5 = BOgl.sGLRef_5;
            BOGLSummary.sGLRef_6 = BOgl.sGLRef_6;
            BOGLSummary.sGLRef_7 = BOgl.sGLRef_7;
            BOGLSummary.sGLRef_8 = BOgl.sGLRef_8;
            BOGLSummary.sGLRef_9 = BOgl.sGLRef_9;
            BOGLSummary.sGLRef_10 = BOgl.sGLRef_10;
            BOGLSummary.sGLYERef = BOgl.sGLYERef;
            BOGLSummary.sIAFName = BOgl.sIAFName;
            BOGLSummary.sIAFUEN = BOgl.sIAFUEN;
            BOGLSummary.dtIAFDate = BOgl.dtIAFDate;
            BOGLSummary.sIAFPermit = BOgl.sIAFPermit;
            BOGLSummary.sIAFInvoice = BOgl.sIAFInvoice;
            BOGLSummary.sIAFDescription = BOgl.sIAFDescription;
            BOGLSummary.sIAFSourceDocID = BOgl.sIAFSourceDocID;
            // The insert and last-update stamps and iConcurrency_id are taken from the source
            // entry, so the summary carries the GL entry's audit values rather than new ones.
            BOGLSummary.sInsert_id = BOgl.sInsert_id;
            BOGLSummary.dtInsert_dt = BOgl.dtInsert_dt;
            BOGLSummary.sLastUpdate_id = BOgl.sLastUpdate_id;
            BOGLSummary.dtLastUpdate_dt = BOgl.dtLastUpdate_dt;
            BOGLSummary.iConcurrency_id = BOgl.iConcurrency_id;

            return BOGLSummary;
        }
    }
}
