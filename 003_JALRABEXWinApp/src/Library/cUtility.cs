/*
 * Opens business documents from a type code and document number, and finds or opens the
 * general-ledger report windows inside the main MDI window. openFormBase first resolves the number
 * to a record id through getDocuId, maps the type to a form name and checks read access through
 * cUserRights. It then reuses an open MDI child with that name or creates one by reflection before
 * moving it to the record. getGLForm and getGLNewForm follow the same reuse-or-create pattern for
 * two fixed report forms, while isGLFormAllowAccess performs the matching access check separately.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Data.SqlClient;

using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.WinApp.frmRpt;
using JALRABEX.WinApp.frmCRM;

namespace JALRABEX.WinApp.Library
{
    public class cUtility
    {
        /// <summary>
        /// sType selects both the lookup and the form; frmThis is only used for placing a new
        /// window. Nothing opens when the number is not found, the type is unknown to getDocuId, or
        /// read access is denied, and each of these cases shows a message.
        /// </summary>
        public static void openFormBase(string sType, string sDocu, Form frmThis)
        {
            int i = getDocuId(sType, sDocu);
            // getDocuId returns 0 both for no match and for unlisted types, so 0 means not found.
            if (i == 0)
            {
                JALRABEXMessageBox.Show("Document not exist!");
                return;
            }

            Form fChild = null;
            string sName;

            // Type codes that share a lookup with another type get their own form name here; all
            // others map to "frm" plus the code, so "QO" becomes "frmQO".
            switch (sType)
            {
                case "OI":
                    sName = "frmOpenIV";
                    break;
                case "OS":
                    sName = "frmOpenSI";
                    break;
                case "OJ":
                    sName = "frmOpenJE";
                    break;
                case "OA":
                    sName = "frmOpenSA";
                    break;
                case "Leads":
                    sName = "frmLeads";
                    break;
                default:
                    sName = "frm" + sType;
                    break;
            }

            // Access is checked by form name, which cUserRights matches against both menu codes
            // and form names in the loaded rights.
            if (!cUserRights.isFormAllowAccess(sName))
            {
                JALRABEXMessageBox.Show("Access Denied!");
                return;
            }

            // At most one window per form name is wanted: an open child whose Name matches is
            // reused instead of creating a second.
            foreach (Form f in CurrentApp.fMain.MdiChildren)
            {
                if (f.Name == sName)
                {
                    fChild = f;
                    break;
                }
            }

            JALRABEXFormBase ofNew;
            if (fChild == null)
            {
                // The form class is looked up in the frmUI namespace first and then frmCRM; if
                // neither holds it, CreateInstance receives null and throws.
                Type _boCategorization = Assembly.GetExecutingAssembly().GetType("JALRABEX.WinApp.frmUI." + sName);
                if (_boCategorization == null)
                    _boCategorization = Assembly.GetExecutingAssembly().GetType("JALRABEX.WinApp.frmCRM." + sName);
                ofNew = (JALRABEXFormBase)Activator.CreateInstance(_boCategorization);
                ofNew.MdiParent = CurrentApp.fMain;
                // A caller named frmUnpostStatus gets a fixed position; any other caller has the
                // new form cascaded 30 pixels right and down from itself.
                if (frmThis.Name == "frmUnpostStatus")
                    ofNew.Location = new Point(200, 0);
                else
                    ofNew.Location = new Point(frmThis.Left + 30, frmThis.Top + 30);
                // Manual start position makes WinForms honour the Location set above.
                ofNew.StartPosition = FormStartPosition.Manual;
                // A new form is shown only when it can move to the record; if gotoRecord returns
                // false it is never shown.
                if (ofNew.gotoRecord(i))
                    ofNew.Show();
            }
            else
            {
                // An already open form is brought forward before moving, then activated again once
                // the move succeeds.
                ofNew = (JALRABEXFormBase)fChild;
                ofNew.Activate();
                if (ofNew.gotoRecord(i))
                    ofNew.Activate();
            }
        }

        /// <summary>
        /// Returns the record id for a document number in the current company, or 0. Several type
        /// codes share one lookup, for example IV and OI, and DN, CN, SD and SC. Most branches
        /// splice the company code and number, with single quotes doubled, into a custom WHERE
        /// clause, open the object on the shared public connection and return its id when Read
        /// reports a row.
        /// </summary>
        private static int getDocuId(string sType, string sDocu)
        {
            string sCompany = cUserRights.escapeSql(CurrentAccess.sCompanyCode);
            string sNum = cUserRights.escapeSql(sDocu);
            switch (sType)
            {
                case "QO":
                    QO qoGet = new QO(CurrentAccess.cnPublic);
                    qoGet.WhereFilter = QODC.WhereFilters.ISCDWhereCustom;
                    qoGet.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sCompany + "' AND sQONum = '" + sNum + "' ";
                    qoGet.Open(false);
                    if (qoGet.Read())
                        return qoGet.iQO_id;
                    break;
                case "DO":
                    DO doGet = new DO(CurrentAccess.cnPublic);
                    doGet.WhereFilter = DODC.WhereFilters.VALNOLIAWhereCustom;
                    doGet.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sCompany + "' AND sDONum = '" + sNum + "' ";
                    doGet.Open(false);
                    if (doGet.Read())
                        return doGet.iDO_id;
                    break;
                case "IV":
                case "OI":
                    IV ivGet = new IV(CurrentAccess.cnPublic);
                    ivGet.WhereFilter = IVDC.WhereFilters.VALNOLIAWhereCustom;
                    ivGet.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sCompany + "' AND sIVNum = '" + sNum + "' ";
                    ivGet.Open(false);
                    if (ivGet.Read())
                        return ivGet.iIV_id;
                    break;
                case "PO":
                    PO poGet = new PO(CurrentAccess.cnPublic);
                    poGet.WhereFilter = PODC.WhereFilters.ISCDWhereCustom;
                    poGet.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sCompany + "' AND sPONum = '" + sNum + "' ";
                    poGet.Open(false);
                    if (poGet.Read())
                        return poGet.iPO_id;
                    break;
                case "RO":
                    RO roGet = new RO(CurrentAccess.cnPublic);
                    roGet.WhereFilter = RODC.WhereFilters.ISCDWhereCustom;
                    roGet.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sCompany + "' AND sRONum = '" + sNum + "' ";
                    roGet.Open(false);
                    if (roGet.Read())
                        return roGet.iRO_id;
                    break;
                case "SI":
                case "OS":
                    SI siGet = new SI(CurrentAccess.cnPublic);
                    siGet.WhereFilter = SIDC.WhereFilters.ISCDWhereCustom;
                    siGet.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sCompany + "' AND sSINum = '" + sNum + "' ";
                    siGet.Open(false);
                    if (siGet.Read())
                        return siGet.iSI_id;
                    break;
                case "DN":
                case "CN":
                case "SD":
                case "SC":
                    CD cdGet = new CD(CurrentAccess.cnPublic);
                    cdGet.WhereFilter = CDDC.WhereFilters.VALNOLIAWhereCustom;
                    cdGet.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sCompany + "' AND sCDNum = '" + sNum + "' ";
                    cdGet.Open(false);
                    if (cdGet.Read())
                        return cdGet.iCD_id;
                    break;
                case "RV":
                case "PV":
                    RP rpGet = new RP(CurrentAccess.cnPublic);
                    rpGet.WhereFilter = RPDC.WhereFilters.ISCDWhereCustom;
                    rpGet.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sCompany + "' AND sRPNum = '" + sNum + "' ";
                    rpGet.Open(false);
                    if (rpGet.Read())
                        return rpGet.iRP_id;
                    break;
                case "PC":
                    PC pcGet = new PC(CurrentAccess.cnPublic);
                    pcGet.WhereFilter = PCDC.WhereFilters.VALNOLIAWhereCustom;
                    pcGet.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sCompany + "' AND sPCNum = '" + sNum + "' ";
                    pcGet.Open(false);
                    if (pcGet.Read())
                        return pcGet.iPC_id;
                    break;
                case "JE":
                case "OJ":
                    JE jeGet = new JE(CurrentAccess.cnPublic);
                    jeGet.WhereFilter = JEDC.WhereFilters.VALNOLIAWhereCustom;
                    jeGet.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sCompany + "' AND sJENum = '" + sNum + "' ";
                    jeGet.Open(false);
                    if (jeGet.Read())
                        return jeGet.iJE_id;
                    break;
                // SA and Leads set key properties and a named filter instead of a WHERE string,
                // passing the raw number; the Leads lookup carries no company code.
                case "SA":
                case "OA":
                    SA saGet = new SA(CurrentAccess.cnPublic);
                    saGet.sSANum = sDocu;
                    saGet.sCompanyCode = CurrentAccess.sCompanyCode;
                    saGet.WhereFilter = SADC.WhereFilters.IX_jalrabexSA;
                    saGet.Open(false);
                    if (saGet.Read())
                        return saGet.iSA_id;
                    break;
                case "Leads":
                    Leads leadGet = new Leads(CurrentAccess.cnPublic);
                    leadGet.sLeadsId = sDocu;
                    leadGet.WhereFilter = LeadsDC.WhereFilters.sLeadsId;
                    leadGet.Open(false);
                    if (leadGet.Read())
                        return leadGet.iLeads_id;
                    break;
            }
            // Reached for unknown type codes and when no row was read.
            return 0;
        }

        /// <summary>
        /// Shows the denial message itself, so callers only need to stop on false; getGLForm does
        /// not make this check.
        /// </summary>
        public static bool isGLFormAllowAccess()
        {
            if (!cUserRights.isFormAllowAccess("frmRptGL"))
            {
                JALRABEXMessageBox.Show("Access Denied!");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the single frmRptGL window, creating and showing it cascaded from frm when none
        /// is open. An existing window is returned as is, without being activated or moved, and no
        /// access check is made here.
        /// </summary>
        public static frmRptGL getGLForm(Form frm)
        {
            Form fChild = null;

            foreach (Form f in CurrentApp.fMain.MdiChildren)
            {
                if (f.Name == "frmRptGL")
                {
                    fChild = f;
                    break;
                }
            }

            frmRptGL fNew;
            if (fChild == null)
            {
                // The type is created by reflection and handled through the report base class
                // before being cast back; the cast holds because the type created is frmRptGL
                // itself.
                Type _boCategorization = Assembly.GetExecutingAssembly().GetType("JALRABEX.WinApp.frmRpt.frmRptGL");
                JALRABEXReportBase ofNew = (JALRABEXReportBase)Activator.CreateInstance(_boCategorization);
                ofNew.MdiParent = CurrentApp.fMain;
                ofNew.Location = new Point(frm.Left + 30, frm.Top + 30);
                ofNew.StartPosition = FormStartPosition.Manual;
                ofNew.Show();
                fNew = (frmRptGL)ofNew;
            }
            else
            {
                fNew = (frmRptGL)fChild;
            }
            return fNew;
        }

        /// <summary>
        /// Same find-or-create behaviour as getGLForm, for frmRptGL_New; an open instance is
        /// matched by its form Name.
        /// </summary>
        public static frmRptGL_New getGLNewForm(Form frm)
        {
            Form fChild = null;

            foreach (Form f in CurrentApp.fMain.MdiChildren)
            {
                if (f.Name == "frmRptGL_New")
                {
                    fChild = f;
                    break;
                }
            }

            frmRptGL_New fNew;
            if (fChild == null)
            {
                Type _boCategorization = Assembly.GetExecutingAssembly().GetType("JALRABEX.WinApp.frmRpt.frmRptGL_New");
                JALRABEXReportBase ofNew = (JALRABEXReportBase)Activator.CreateInstance(_boCategorization);
                ofNew.MdiParent = CurrentApp.fMain;
                ofNew.Location = new Point(frm.Left + 30, frm.Top + 30);
                ofNew.StartPosition = FormStartPosition.Manual;
                ofNew.Show();
                fNew = (frmRptGL_New)ofNew;
            }
            else
            {
                fNew = (frmRptGL_New)fChild;
            }
            return fNew;
        }
    }
}
