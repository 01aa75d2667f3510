/*
 * Lists every document type on three tabs (AR, AP, Others), previews a type's report template in a
 * local report viewer, opens template editors, regenerates or resaves all templates, and exports
 * custom templates and layouts to an XML file. Each row control is bound to a document code in
 * Form_Load and passes this form back into the public handlers when the user acts on it. A preview
 * goes from the row to lblPreview_Click, which resolves the template name, builds a dataset and a
 * parameter list from a real record or from sample data, and hands both to the viewer. The
 * bOpenDialog flag is shared by every handler and blocks new actions while a modeless editor is
 * open.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;
using Microsoft.Reporting.WinForms;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;

namespace JALRABEX.WinApp.frmUI
{
    #region Public Class
    /// <summary>
    /// Form_Load passes this form to each row's InitializeControl, so the row controls reach
    /// loadDocuSample, lblOpen_Click, lblOpen2_Click, OpenDialog and lblPreview_Click through it.
    /// </summary>
    public class frmDocumentSetting : ccForm, IFucDocuSetting
    {
        /// <summary>
        /// Set to true just before a modeless editor is shown, and cleared only by CloseDialogForm.
        /// While it is true, the open, preview, generate and resave handlers return at once, and
        /// closing the form skips the menu status update.
        /// </summary>
        public bool bOpenDialog = false;
        /// <summary>
        /// The last editor window opened by lblOpen_Click or OpenDialog. The Activated handler
        /// brings it to the front while bOpenDialog is set.
        /// </summary>
        private frmDocuEditor frmSet;
        /// <summary>
        /// The last editor window opened by lblOpen2_Click, brought to the front by the Activated
        /// handler in the same way as frmSet.
        /// </summary>
        private frmDocuEditorNew frmSetNew;

        /// <summary>
        /// Takes the product key from the export dialog whenever DoExportOrUpload gets an OK
        /// result.
        /// </summary>
        private string mProductKey;

        /// <summary>
        /// Designer container, released in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Label lblDocument1;
        private ReportViewer reportViewer;
        private ccTabControl tabDocu;
        private TabPage pgAR;
        private TabPage pgAP;
        private TabPage pgOther;
        private Label lblDocument2;
        private Label lblDocument3;
        private Label lblSample1;
        private Label lblSample2;
        private Label lblSample3;
        /// <summary>
        /// One ucDocuSetting row per document code. Form_Load binds each row to its code and title,
        /// lblPreview_Click marks exactly one row as selected, and btnResave_Click walks through
        /// all of them.
        /// </summary>
        private ucDocuSetting ucRV;
        private ucDocuSetting ucCN;
        private ucDocuSetting ucDN;
        private ucDocuSetting ucIV;
        private ucDocuSetting ucPI;
        private ucDocuSetting ucDO;
        private ucDocuSetting ucQO;
        private ucDocuSetting ucPC;
        private ucDocuSetting ucPV;
        private ucDocuSetting ucSC;
        private ucDocuSetting ucSD;
        private ucDocuSetting ucSI;
        private ucDocuSetting ucRO;
        private ucDocuSetting ucPO;
        private ucDocuSetting ucSOA;
        private Label label3;
        private Label label2;
        private Label label1;
        /// <summary>
        /// The four buttons get their Click handlers wired in InitializeComponent. Generate and
        /// Resave are anchored bottom-right, and Export and Upload bottom-left.
        /// </summary>
        private Button btnGenerate;
        private ucDocuSetting ucJE;
        private Button btnExport;
        private Label lblProperties;
        private Button btnResave;
        private Button btnUpload;

        /// <summary>
        /// Only builds the controls here. The rows are bound to their document codes later, in
        /// Form_Load.
        /// </summary>
        public frmDocumentSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form loads, under a wait cursor, and binds all sixteen rows.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Form_FormClosing calls MenuTextStatus again with this form's name, so this call and
            // that one bracket the form's lifetime.
            CurrentApp.fMenu.MenuTextStatus("");

            // Arguments are this form as the callback target, the display title, the document code
            // used by every switch in this class, and a flag.
            ucQO.InitialiseControl(this, "Quotation", "QO", true);
            ucDO.InitialiseControl(this, "Delivery Order", "DO", true);
            ucPI.InitialiseControl(this, "Perfoma Invoice", "PI", true);
            ucIV.InitialiseControl(this, "Invoice", "IV", true);
            ucDN.InitialiseControl(this, "Debit Note", "DN", true);
            ucCN.InitialiseControl(this, "Credit Note", "CN", true);
            ucRV.InitialiseControl(this, "Receipt Voucher", "RV", true);

            ucPO.InitialiseControl(this, "Purchase Order", "PO", true);
            ucRO.InitialiseControl(this, "Receive Order", "RO", true);
            ucSI.InitialiseControl(this, "Supplier Invoice", "SI", true);
            ucSD.InitialiseControl(this, "Supplier Debit Note", "SD", true);
            ucSC.InitialiseControl(this, "Supplier Credit Note", "SC", true);
            ucPV.InitialiseControl(this, "Payment Voucher", "PV", true);

            ucPC.InitialiseControl(this, "Petty Cash", "PC", true);
            // SOA is the only row bound with the flag set to false. The editors likewise receive
            // false for SOA and true for every other type.
            ucSOA.InitialiseControl(this, "Statement of Account", "SOA", false);
            ucJE.InitialiseControl(this, "Journal Entry", "JE", true);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Leaves the menu status alone while an editor is still open. The close itself goes ahead
        /// either way, because e.Cancel is never set.
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bOpenDialog) return;
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }

        /// <summary>
        /// While an editor is open, activating this form activates the editor instead, which keeps
        /// the editor on top of its parent. Both references are checked because either kind of
        /// editor may have been opened.
        /// </summary>
        private void frmDocumentSetting_Activated(object sender, EventArgs e)
        {
            if (bOpenDialog)
            {
                if (frmSet != null)
                    frmSet.Activate();
                if (frmSetNew != null)
                    frmSetNew.Activate();
            }
        }

        /// <summary>
        /// The only place that clears bOpenDialog. Until it runs after an editor opens, every
        /// guarded handler on this form stays inert.
        /// </summary>
        public void CloseDialogForm()
        {
            bOpenDialog = false;
        }

        /// <summary>
        /// Returns the sample records a row can offer for preview. Each call creates a fresh
        /// business object on CurrentAccess.cnPublic and asks it for its list.
        /// </summary>
        public JALRABEXListItem[] loadDocuSample(String sType)
        {
            JALRABEXListItem[] OCACsample = null;

            #region Generate Sample List

            // Several codes share one business class and pass sType along so it can tell them
            // apart. "DN", "CN", "SD" and "SC" all use CDBL, and "RV" and "PV" use RPBL. For
            // example, "SD" builds a CDBL and calls loadSampleList("SD").
            switch (sType)
            {
                case "QO":
                    QOBL boQO = new QOBL(CurrentAccess.cnPublic);
                    OCACsample = boQO.loadSampleList();
                    break;

                case "DO":
                    DOBL boDO = new DOBL(CurrentAccess.cnPublic);
                    OCACsample = boDO.loadSampleList();
                    break;

                case "PI":
                    PIBL boPI = new PIBL(CurrentAccess.cnPublic);
                    OCACsample = boPI.loadSampleList();
                    break;

                case "IV":
                    IVBL boIV = new IVBL(CurrentAccess.cnPublic);
                    OCACsample = boIV.loadSampleList();
                    break;

                case "DN":
                    CDBL boCD = new CDBL(CurrentAccess.cnPublic);
                    OCACsample = boCD.loadSampleList(sType);
                    break;

                case "CN":
                    CDBL boCD1 = new CDBL(CurrentAccess.cnPublic);
                    OCACsample = boCD1.loadSampleList(sType);
                    break;

                case "RV":
                    RPBL boRP = new RPBL(CurrentAccess.cnPublic);
                    OCACsample = boRP.loadSampleList(sType);
                    break;

                case "PO":
                    POBL boPO = new POBL(CurrentAccess.cnPublic);
                    OCACsample = boPO.loadSampleList();
                    break;

                case "RO":
                    ROBL boRO = new ROBL(CurrentAccess.cnPublic);
                    OCACsample = boRO.loadSampleList();
                    break;

                case "SI":
                    SIBL boSI = new SIBL(CurrentAccess.cnPublic);
                    OCACsample = boSI.loadSampleList();
                    break;

                case "SD":
                    CDBL boCD2 = new CDBL(CurrentAccess.cnPublic);
                    OCACsample = boCD2.loadSampleList(sType);
                    break;

                case "SC":
                    CDBL boCD3 = new CDBL(CurrentAccess.cnPublic);
                    OCACsample = boCD3.loadSampleList(sType);
                    break;

                case "PV":
                    RPBL boRP1 = new RPBL(CurrentAccess.cnPublic);
                    OCACsample = boRP1.loadSampleList(sType);
                    break;

                case "PC":
                    PCBL boPC = new PCBL(CurrentAccess.cnPublic);
                    OCACsample = boPC.loadSampleList();
                    break;

                case "JE":
                    JEBL boJE = new JEBL(CurrentAccess.cnPublic);
                    OCACsample = boJE.loadSampleList();
                    break;
            }
            #endregion

            // For "SOA", or for any code not listed, no case matches and the method returns null.
            return OCACsample;
        }

        /// <summary>
        /// Opens the template editor as a modeless MDI child. An empty sCode means the row has no
        /// template yet, so a copy dialog first picks the company, type and layout the new template
        /// is based on. A non-empty sCode opens that template directly, with empty strings for
        /// those three values.
        /// </summary>
        public void lblOpen_Click(String sType, String sTitle, String sCode, ucDocuSetting ucDS)
        {
            #region lblOpen_Click
            // Only one editor may be open at a time through this path. bOpenDialog stays set until
            // CloseDialogForm runs.
            if (bOpenDialog) return;

            // With no template code, the copy dialog is modal. Cancel returns before bOpenDialog
            // is touched, so the form stays usable, while any other result locks the form and
            // continues.
            if (sCode == "")
            {
                frmDocumentSettingCopy fCopy = new frmDocumentSettingCopy(sType);
                fCopy.ShowDialog();
                // Only DialogResult.Cancel aborts. Any other result the copy dialog ends with goes
                // on to open the editor.
                if (fCopy.DialogResult == DialogResult.Cancel)
                    return;
                else
                    bOpenDialog = true;

                // The copy dialog's SelectedCompany, SelectedType and SelectedLayout seed the
                // editor. The ninth argument is false only for SOA, matching the flag Form_Load
                // gives the SOA row, and the tenth is false because this editor is not shown
                // modally.
                if (sType == "SOA")
                    frmSet = new frmDocuEditor(sType, sTitle, sCode, fCopy.SelectedCompany, fCopy.SelectedType, fCopy.SelectedLayout, ucDS, this, false, false);
                else
                    frmSet = new frmDocuEditor(sType, sTitle, sCode, fCopy.SelectedCompany, fCopy.SelectedType, fCopy.SelectedLayout, ucDS, this, true, false);
            }
            else
            {
                // The template already exists, so no copy source is needed and the lock is taken
                // at once.
                bOpenDialog = true;
                if (sType == "SOA")
                    frmSet = new frmDocuEditor(sType, sTitle, sCode, "", "", "", ucDS, this, false, false);
                else
                    frmSet = new frmDocuEditor(sType, sTitle, sCode, "", "", "", ucDS, this, true, false);
            }

            // Centred on screen and parented to the main MDI window. Show returns immediately, so
            // bOpenDialog is the only thing here that stops a second editor from opening.
            frmSet.StartPosition = FormStartPosition.CenterScreen;
            frmSet.MdiParent = CurrentApp.fMain;
            frmSet.Show();
            #endregion
        }

        /// <summary>
        /// Same flow as lblOpen_Click, but it uses the frmDocuEditorNew editor. The copy dialog is
        /// built with an extra true argument, and the editor gets one more trailing false argument.
        /// </summary>
        public void lblOpen2_Click(String sType, String sTitle, String sCode, ucDocuSetting ucDS)
        {
            #region lblOpen2_Click
            if (bOpenDialog) return;

            if (sCode == "")
            {
                // The extra true passed to the copy dialog is the only difference from the copy
                // dialog in lblOpen_Click.
                frmDocumentSettingCopy fCopy = new frmDocumentSettingCopy(sType, true);
                fCopy.ShowDialog();
                if (fCopy.DialogResult == DialogResult.Cancel)
                    return;
                else
                    bOpenDialog = true;

                // As in lblOpen_Click, the ninth argument is false only for SOA. The two trailing
                // false values are passed unchanged for every type.
                if (sType == "SOA")
                    frmSetNew = new frmDocuEditorNew(sType, sTitle, sCode, fCopy.SelectedCompany, fCopy.SelectedType, fCopy.SelectedLayout, ucDS, this, false, false, false);
                else
                    frmSetNew = new frmDocuEditorNew(sType, sTitle, sCode, fCopy.SelectedCompany, fCopy.SelectedType, fCopy.SelectedLayout, ucDS, this, true, false, false);
            }
            else
            {
                bOpenDialog = true;
                if (sType == "SOA")
                    frmSetNew = new frmDocuEditorNew(sType, sTitle, sCode, "", "", "", ucDS, this, false, false, false);
                else
                    frmSetNew = new frmDocuEditorNew(sType, sTitle, sCode, "", "", "", ucDS, this, true, false, false);
            }

            frmSetNew.StartPosition = FormStartPosition.CenterScreen;
            frmSetNew.MdiParent = CurrentApp.fMain;
            frmSetNew.Show();
            #endregion
        }

        /// <summary>
        /// Opens an existing template in a modal editor. It neither checks nor sets bOpenDialog,
        /// because ShowDialog keeps this form blocked until the editor closes.
        /// </summary>
        public void OpenDialog(String sType, String sTitle, String sCode, ucDocuSetting ucDS)
        {
            #region OpenDialog()

            // An empty code means no template exists, so the method does nothing.
            if (sCode == "") return; // No Default Template, Can't Open Template

            // The last argument is true here and false in lblOpen_Click. That value is the only
            // difference between the modal and modeless constructions.
            if (sType == "SOA")
                frmSet = new frmDocuEditor(sType, sTitle, sCode, "", "", "", ucDS, this, false, true);
            else
                frmSet = new frmDocuEditor(sType, sTitle, sCode, "", "", "", ucDS, this, true, true);

            frmSet.StartPosition = FormStartPosition.CenterScreen;
            // No MdiParent is set, because a modal form cannot be an MDI child. The call blocks
            // until the editor closes.
            frmSet.ShowDialog();
            #endregion
        }

        /// <summary>
        /// Renders a preview of a type's template in reportViewer. With iId 0 it uses sample data,
        /// otherwise the record with that primary key. Any exception is reported in a message box
        /// instead of being thrown.
        /// </summary>
        public void lblPreview_Click(String sType, int iId, String sCode, ucDocuSetting ucDS)
        {
            #region lblPreview_Click
            if (bOpenDialog) return;

            // Clears the highlight on all sixteen rows so that only the row passed as ucDS,
            // selected next, stays marked.
            ucQO.Selection(false);
            ucDO.Selection(false);
            ucPI.Selection(false);
            ucIV.Selection(false);
            ucDN.Selection(false);
            ucCN.Selection(false);
            ucRV.Selection(false);

            ucPO.Selection(false);
            ucRO.Selection(false);
            ucSI.Selection(false);
            ucSD.Selection(false);
            ucSC.Selection(false);
            ucPV.Selection(false);

            ucPC.Selection(false);
            ucSOA.Selection(false);
            ucJE.Selection(false);

            // The clicked row is selected before rendering starts, so it stays marked even if the
            // preview throws.
            ucDS.Selection(true);

            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Clears the previous report before anything new is loaded. If sCode is empty, the
                // viewer is left blank after this reset.
                reportViewer.Reset();

                // Without a template code there is nothing to render, so the method skips straight
                // to restoring the cursor.
                if (sCode != "")
                {
                    String sReportTemplate = "";
                    // Resolves the report template name from the type and code. That name later
                    // becomes the .rdlc file name.
                    JALRABEXReportTemplateWriter.LoadReportDocument(sType, sCode, out sReportTemplate);

                    DataSet dsReportDetail = JALRABEXReportLayout.dsReportDetail();
                    List<string> sReportParameter = JALRABEXReportLayout.ReportParameterList();
                    String sCompanyCode = CurrentAccess.sCompanyCode;
                    // The defaults are generic sample data, the logged-in company code and the
                    // generic dataset name. A branch below replaces only the parts it needs, and a
                    // type with no matching case keeps all of them.
                    String sDataset = "jalrabexDetail_dtDetail";

                    // A non-zero iId means a real document. Each case loads the record by primary
                    // key, builds its detail dataset and parameter list, and puts the record's
                    // currency code into sCompanyCode.
                    if (iId != 0)
                    {
                        switch (sType)
                        {
                            case "QO":
                                QOBL boQO = new QOBL(CurrentAccess.cnPublic);
                                QO dcQO = new QO(CurrentAccess.cnPublic);
                                dcQO.LoadByPK(iId);
                                dsReportDetail = boQO.dsReportDetail("_01_", dcQO.iQO_id, false);
                                sReportParameter = boQO.ReportParameterList(dcQO, dsReportDetail, sCode);
                                sCompanyCode = dcQO.sCurrencyCode;
                                break;

                            case "DO":
                                DOBL boDO = new DOBL(CurrentAccess.cnPublic);
                                DO dcDO = new DO(CurrentAccess.cnPublic);
                                dcDO.LoadByPK(iId);
                                dsReportDetail = boDO.dsReportDetail("_01_", dcDO.iDO_id, false);
                                sReportParameter = boDO.ReportParameterList(dcDO, dsReportDetail, sCode);
                                sCompanyCode = dcDO.sCurrencyCode;
                                break;

                            case "PI":
                                PIBL boPI = new PIBL(CurrentAccess.cnPublic);
                                PI dcPI = new PI(CurrentAccess.cnPublic);
                                dcPI.LoadByPK(iId);
                                dsReportDetail = boPI.dsReportDetail("_01_", dcPI.iPI_id, false);
                                sReportParameter = boPI.ReportParameterList(dcPI, dsReportDetail, sCode);
                                sCompanyCode = dcPI.sCurrencyCode;
                                break;

                            case "IV":
                                IVBL boIV = new IVBL(CurrentAccess.cnPublic);
                                IV dcIV = new IV(CurrentAccess.cnPublic);
                                dcIV.LoadByPK(iId);
                                dsReportDetail = boIV.dsReportDetail("_01_", dcIV.iIV_id, false);
                                sReportParameter = boIV.ReportParameterList(dcIV, dsReportDetail, sCode);
                                sCompanyCode = dcIV.sCurrencyCode;
                                break;

                            case "PO":
                                POBL boPO = new POBL(CurrentAccess.cnPublic);
                                PO dcPO = new PO(CurrentAccess.cnPublic);
                                dcPO.LoadByPK(iId);
                                dsReportDetail = boPO.dsReportDetail("_01_", dcPO.iPO_id, false);
                                sReportParameter = boPO.ReportParameterList(dcPO, dsReportDetail, sCode);
                                sCompanyCode = dcPO.sCurrencyCode;
                                break;

                            case "RO":
                                ROBL boRO = new ROBL(CurrentAccess.cnPublic);
                                RO dcRO = new RO(CurrentAccess.cnPublic);
                                dcRO.LoadByPK(iId);
                                // RO is the only case whose detail dataset is built with the final
                                // argument set to true.
                                dsReportDetail = boRO.dsReportDetail("_01_", dcRO.iRO_id, true);
                                sReportParameter = boRO.ReportParameterList(dcRO, dsReportDetail, sCode);
                                sCompanyCode = dcRO.sCurrencyCode;
                                break;

                            case "SI":
                                SIBL boSI = new SIBL(CurrentAccess.cnPublic);
                                SI dcSI = new SI(CurrentAccess.cnPublic);
                                dcSI.LoadByPK(iId);
                                dsReportDetail = boSI.dsReportDetail("_01_", dcSI.iSI_id, false);
                                sReportParameter = boSI.ReportParameterList(dcSI, dsReportDetail, sCode);
                                sCompanyCode = dcSI.sCurrencyCode;
                                break;

                            // The four credit and debit note codes share the CD record type. sType
                            // is passed to ReportParameterList so it can distinguish them.
                            case "DN":
                            case "CN":
                            case "SD":
                            case "SC":
                                CDBL boCD = new CDBL(CurrentAccess.cnPublic);
                                CD dcCD = new CD(CurrentAccess.cnPublic);
                                dcCD.LoadByPK(iId);
                                dsReportDetail = boCD.dsReportDetail("_01_", dcCD.iCD_id, false);
                                sReportParameter = boCD.ReportParameterList(dcCD, dsReportDetail, sType, sCode);
                                sCompanyCode = dcCD.sCurrencyCode;
                                break;

                            // Receipt and payment vouchers share the RP record type and pass an
                            // empty string where the other cases pass "_01_".
                            case "RV":
                            case "PV":
                                RPBL boRP = new RPBL(CurrentAccess.cnPublic);
                                RP dcRP = new RP(CurrentAccess.cnPublic);
                                dcRP.LoadByPK(iId);
                                dsReportDetail = boRP.dsReportDetail("", dcRP.iRP_id, false);
                                sReportParameter = boRP.ReportParameterList(dcRP, dsReportDetail, sType, sCode);
                                sCompanyCode = dcRP.sCurrencyCode;
                                break;

                            // PC and JE call dsReportDetail without the string argument used by
                            // the other cases.
                            case "PC":
                                PCBL boPC = new PCBL(CurrentAccess.cnPublic);
                                PC dcPC = new PC(CurrentAccess.cnPublic);
                                dcPC.LoadByPK(iId);
                                dsReportDetail = boPC.dsReportDetail(dcPC.iPC_id, false);
                                sReportParameter = boPC.ReportParameterList(dcPC, dsReportDetail, sCode);
                                sCompanyCode = dcPC.sCurrencyCode;
                                break;

                            case "JE":
                                JEBL boJE = new JEBL(CurrentAccess.cnPublic);
                                JE dcJE = new JE(CurrentAccess.cnPublic);
                                dcJE.LoadByPK(iId);
                                dsReportDetail = boJE.dsReportDetail(dcJE.iJE_id, false);
                                sReportParameter = boJE.ReportParameterList(dcJE, dsReportDetail, sCode);
                                // JE takes the company currency instead of a record field. It also
                                // binds to the "dtJE" dataset, so its template must declare that
                                // name.
                                sCompanyCode = CurrentAccess.sCompanyCurrency;
                                sDataset = "dtJE";
                                break;
                        }
                        // Runs on every real-record preview, including the case where no switch
                        // case matched and the defaults are kept.
                        JALRABEXReportLayout.filterDatasetRemarkStatus(dsReportDetail);
                    }
                    else
                    {
                        // With iId 0, only SOA and JE build their own sample data. Every other
                        // type previews with the generic defaults set above.
                        if (sType == "SOA")
                        {
                            dsReportDetail = JALRABEXReportLayout.dsReportDetailSOA();

                            sReportParameter = new List<string>();
                            // Parameter entries are "name=value" strings. The date is today's
                            // date, formatted with the user's configured date format.
                            sReportParameter.Add("sDocuDate=" + JALRABEXDate.Now().ToString(CurrentAccess.sDateFormat));
                            JALRABEXReportLayout.getCompanyInfo(sReportParameter, CurrentAccess.sCompanyCode);
                            JALRABEXReportLayout.getCurrencyInfo(sReportParameter, CurrentAccess.sCompanyCurrency);
                            // SOA's dataset name is read from the template itself, because SOA has
                            // no fixed name such as "dtJE".
                            sDataset = JALRABEXReportLayout.getDatasetName(sReportTemplate);
                        }
                        else if (sType == "JE")
                        {
                            // The JE sample uses its own dataset and parameter list, plus the same
                            // "dtJE" name as the real-record case.
                            dsReportDetail = JALRABEXReportLayout.dsReportJEDetail();
                            sReportParameter = JALRABEXReportLayout.ReportJEParameterList();
                            sDataset = "dtJE";

                        }

                    }

                    // Runs for every previewing type, after the type-specific parameters have been
                    // gathered. It passes the list along with the type and code.
                    JALRABEXReportLayout.getDocuImageInfo(sReportParameter, sType, sCode);
                    // Converts the string list into the viewer's ReportParameter array for the
                    // company code chosen above.
                    ReportParameter[] _reportParameter = JALRABEXReportLayout.GetDocumentParameter(sReportParameter, sCompanyCode, true, true, false);
                    reportViewer.LocalReport.EnableExternalImages = true;
                    // For example, a config path of C:\App and a template named QO_01 give
                    // C:\App\Reports\QO_01.rdlc. The file must exist, or the catch below shows the
                    // error.
                    reportViewer.LocalReport.ReportPath = CurrentAccess.sConfigPath + "\\Reports\\" + sReportTemplate + ".rdlc";
                    // The first branch runs when no data source is attached and also sets the
                    // print layout and page-width zoom. Later previews only swap the data source
                    // and refresh. Only the first table of the dataset is bound, under sDataset.
                    if (reportViewer.LocalReport.DataSources.Count == 0)
                    {
                        reportViewer.LocalReport.DataSources.Add(new ReportDataSource(sDataset, dsReportDetail.Tables[0]));
                        reportViewer.LocalReport.SetParameters(_reportParameter);

                        reportViewer.SetDisplayMode(DisplayMode.PrintLayout);
                        reportViewer.ZoomMode = ZoomMode.PageWidth;
                    }
                    else
                    {
                        // Clearing first keeps a single data source attached, so the dataset name
                        // always matches the current template.
                        reportViewer.LocalReport.DataSources.Clear();
                        reportViewer.LocalReport.DataSources.Add(new ReportDataSource(sDataset, dsReportDetail.Tables[0]));
                        reportViewer.LocalReport.SetParameters(_reportParameter);
                        reportViewer.LocalReport.Refresh();
                        
                        reportViewer.RefreshReport();
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure while loading or rendering ends up here, and the message is shown
                // to the user. The cursor is then restored on the next line whether or not an
                // exception occurred.
                JALRABEXMessageBox.Show(ex.Message);
            }
            this.Cursor = Cursors.Default;
            #endregion
        }

        /// <summary>
        /// Regenerates all document templates in one call and shows the returned summary text, with
        /// the form caption as the title.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            if (bOpenDialog) return;
            JALRABEXMessageBox.Show(JALRABEXReportTemplateWriter.RegenerateAllDocument(), this.Text);
        }

        /// <summary>
        /// Asks for confirmation, then has every row reopen and save its documents in the same
        /// order as Form_Load, on the UI thread.
        /// </summary>
        private void btnResave_Click(object sender, EventArgs e)
        {
            if (bOpenDialog) return;
            if (!JALRABEXMessageBox.MsgboxYesNo("Resave all documents will take some time.\n\nDo you want to continue?")) return;
            // No exception is caught here, so a failure in one row stops the remaining rows and
            // the final "done" message is not shown.
            ucQO.OpenAndSaveAll();
            ucDO.OpenAndSaveAll();
            ucPI.OpenAndSaveAll();
            ucIV.OpenAndSaveAll();
            ucDN.OpenAndSaveAll();
            ucCN.OpenAndSaveAll();
            ucRV.OpenAndSaveAll();

            ucPO.OpenAndSaveAll();
            ucRO.OpenAndSaveAll();
            ucSI.OpenAndSaveAll();
            ucSD.OpenAndSaveAll();
            ucSC.OpenAndSaveAll();
            ucPV.OpenAndSaveAll();

            ucPC.OpenAndSaveAll();
            ucSOA.OpenAndSaveAll();
            ucJE.OpenAndSaveAll();
            JALRABEXMessageBox.Show("Resave all documents done!");
        }

        /// <summary>
        /// Both buttons share DoExportOrUpload and differ only in the transaction type string they
        /// pass.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            DoExportOrUpload("Export");
        }

        /// <summary>
        /// Shows the export dialog and turns its selections into WHERE clauses for templates and
        /// for the current company's layouts. For "Export", it writes the matching rows to an XML
        /// file.
        /// </summary>
        private void DoExportOrUpload(string aTransactionType)
        {
            string FilePath = String.Empty;
            string TemplateFilter = " WHERE sTemplateType IN ('CUSTOM','CUSTOM2') ";
            string DocuLayoutFilter = " WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sLayoutType IN ('CUSTOM','CUSTOM2') ";

            frmDocuCustomExport ExportSetting = new frmDocuCustomExport();
            ExportSetting.TransactionType = aTransactionType;

            // Any result other than OK ends the method, so none of the filters or the product key
            // are changed.
            if (ExportSetting.ShowDialog() == DialogResult.OK)
            {
                FilePath = ExportSetting.FilePath;

                // An export needs a target file, so an empty path stops it. An upload has no such
                // check.
                if (string.IsNullOrEmpty(FilePath) && (aTransactionType == "Export"))
                {
                    return;
                }

                // The dialog's filter is placed inside IN ( ... ) as given, so it must already be
                // a comma-separated list of quoted codes.
                if (!string.IsNullOrEmpty(ExportSetting.TemplateFilter))
                {
                    TemplateFilter = " WHERE sTemplateCode IN ( " + ExportSetting.TemplateFilter + ")";
                }
                else
                {
                    // "1 = 0" matches no rows, so leaving nothing selected in the dialog exports
                    // no Template elements.
                    TemplateFilter = " WHERE 1 = 0 ";
                }

                // For example, company C1 with a layout filter of 'A','B' gives WHERE sCompanyCode
                // = 'C1' AND sLayoutCode IN ('A','B'). The company code is quoted through SqlText.
                if (!string.IsNullOrEmpty(ExportSetting.DocuLayoutFilter))
                {
                    DocuLayoutFilter = " WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' " +
                                        " AND sLayoutCode IN (" + ExportSetting.DocuLayoutFilter + ") ";

                    // The document-type filter narrows the layout rows only when some layouts were
                    // picked. Otherwise the whole clause is already "1 = 0".
                    if (!string.IsNullOrEmpty(ExportSetting.DocuTypeFilter))
                    {
                        DocuLayoutFilter = DocuLayoutFilter +
                                        " AND sDocuType IN (" + ExportSetting.DocuTypeFilter + ")";
                    }

                }
                else
                {
                    DocuLayoutFilter = " WHERE 1 = 0 ";
                }

                mProductKey = ExportSetting.ProductKey;

            }
            else
            {
                return;
            }

            // Only the "Export" transaction builds and saves an XML document. For any other value
            // the method ends here.
            if (aTransactionType == "Export")
            {
                #region Export To Local Client Side
                // The declaration carries version 1.0 with no encoding or standalone attribute.
                XmlDocument xmlSettings = new XmlDocument();
                XmlDeclaration xmlDeclarationSettings = xmlSettings.CreateXmlDeclaration("1.0", null, null);

                xmlSettings.AppendChild(xmlDeclarationSettings);

                // Every Template element, followed by every Document element, is appended under
                // this single root.
                XmlElement elmDocuments = xmlSettings.CreateElement("Documents");
                xmlSettings.AppendChild(elmDocuments);

                #region "Export Template Setting"
                // The filter mode is set, then the custom WHERE text, and only then Open. Each
                // Read moves to the next row and exposes its columns as properties.
                XMLTemplate boTemplate = new XMLTemplate(CurrentAccess.cnPublic);
                boTemplate.WhereFilter = XMLTemplateDC.WhereFilters.VALNOLIAWhereCustom;
                boTemplate.VALNOLIAWhereCustom = TemplateFilter;
                boTemplate.Open(false);

                // Each template row becomes a Template element with a Type attribute and Code,
                // Name and Header children.
                while (boTemplate.Read())
                {
                    XmlElement elmTemplate = xmlSettings.CreateElement("Template");
                    XmlAttribute xmlAttType = xmlSettings.CreateAttribute("Type");

                    xmlAttType.Value = boTemplate.sTemplateType;
                    elmTemplate.Attributes.Append(xmlAttType);

                    XmlElement elmLayoutCode = xmlSettings.CreateElement("Code");
                    elmLayoutCode.InnerText = boTemplate.sTemplateCode;
                    elmTemplate.AppendChild(elmLayoutCode);

                    XmlElement elmLayoutName = xmlSettings.CreateElement("Name");
                    elmLayoutName.InnerText = boTemplate.sTemplateName;
                    elmTemplate.AppendChild(elmLayoutName);

                    XmlElement elmLayoutBody = xmlSettings.CreateElement("Header");
                    // InnerText escapes markup, so the template's XML is stored as text inside
                    // Header and not as child elements.
                    elmLayoutBody.InnerText = boTemplate.sTemplateXML;
                    elmTemplate.AppendChild(elmLayoutBody);

                    elmDocuments.AppendChild(elmTemplate);
                }

                #endregion

                #region "Export Document Setting"
                // Layout rows are read the same way, restricted to the current company by
                // DocuLayoutFilter.
                DocuLayout boLayout = new DocuLayout(CurrentAccess.cnPublic);

                boLayout.WhereFilter = DocuLayoutDC.WhereFilters.VALNOLIAWhereCustom;
                boLayout.VALNOLIAWhereCustom = DocuLayoutFilter;
                boLayout.Open(false);

                // Each layout row becomes a Document element with a Type attribute and DocuType,
                // Code, Name, Body, Hide, MetaHeader, MetaFooter, MetaBody and Image1 to Image4
                // children.
                while (boLayout.Read())
                {
                    XmlElement elmTemplate = xmlSettings.CreateElement("Document");
                    XmlAttribute xmlAttType = xmlSettings.CreateAttribute("Type");

                    xmlAttType.Value = boLayout.sLayoutType;
                    elmTemplate.Attributes.Append(xmlAttType);

                    XmlElement elmDocuType = xmlSettings.CreateElement("DocuType");
                    elmDocuType.InnerText = boLayout.sDocuType;
                    elmTemplate.AppendChild(elmDocuType);

                    XmlElement elmLayoutCode = xmlSettings.CreateElement("Code");
                    elmLayoutCode.InnerText = boLayout.sLayoutCode;
                    elmTemplate.AppendChild(elmLayoutCode);

                    XmlElement elmLayoutName = xmlSettings.CreateElement("Name");
                    elmLayoutName.InnerText = boLayout.sLayoutName;
                    elmTemplate.AppendChild(elmLayoutName);

                    XmlElement elmLayoutBody = xmlSettings.CreateElement("Body");
                    elmLayoutBody.InnerText = boLayout.sLayoutBody;
                    elmTemplate.AppendChild(elmLayoutBody);

                    XmlElement elmLayoutHide = xmlSettings.CreateElement("Hide");
                    // The bool is written as "True" or "False".
                    elmLayoutHide.InnerText = boLayout.isLayoutHide.ToString();
                    elmTemplate.AppendChild(elmLayoutHide);

                    XmlElement elmLayoutMetaHeader = xmlSettings.CreateElement("MetaHeader");
                    elmLayoutMetaHeader.InnerText = boLayout.sLayoutMetaHeader;
                    elmTemplate.AppendChild(elmLayoutMetaHeader);

                    XmlElement elmLayoutMetaFooter = xmlSettings.CreateElement("MetaFooter");
                    elmLayoutMetaFooter.InnerText = boLayout.sLayoutMetaFooter;
                    elmTemplate.AppendChild(elmLayoutMetaFooter);

                    XmlElement elmLayoutMetaBody = xmlSettings.CreateElement("MetaBody");
                    elmLayoutMetaBody.InnerText = boLayout.sLayoutMetaBody;
                    elmTemplate.AppendChild(elmLayoutMetaBody);

                    XmlElement elmLayoutImage1 = xmlSettings.CreateElement("Image1");
                    elmLayoutImage1.InnerText = boLayout.sLayoutImage1;
                    elmTemplate.AppendChild(elmLayoutImage1);

                    XmlElement elmLayoutImage2 = xmlSettings.CreateElement("Image2");
                    elmLayoutImage2.InnerText = boLayout.sLayoutImage2;
                    elmTemplate.AppendChild(elmLayoutImage2);

                    XmlElement elmLayoutImage3 = xmlSettings.CreateElement("Image3");
                    elmLayoutImage3.InnerText = boLayout.sLayoutImage3;
                    elmTemplate.AppendChild(elmLayoutImage3);

                    XmlElement elmLayoutImage4 = xmlSettings.CreateElement("Image4");
                    elmLayoutImage4.InnerText = boLayout.sLayoutImage4;
                    elmTemplate.AppendChild(elmLayoutImage4);

                    elmDocuments.AppendChild(elmTemplate);
                }
                #endregion

                // Writes the whole document to the chosen path, replacing any file already there,
                // and then confirms.
                xmlSettings.Save(FilePath);
                JALRABEXMessageBox.Show("Export Document Setting Completed");
                #endregion
            }
        }
        /// <summary>
        /// Builds an INSERT into jalrabexDocuLayout from a layout row. The product key comes from
        /// the argument and not from the row, and the VALUES list must list the same 20 columns in
        /// the same order.
        /// </summary>
        private String GetServerInsertQuery(DocuLayout aBOlayout, string aProductKey)
        {
            string sSql = "INSERT INTO jalrabexDocuLayout (";
            sSql = sSql + "sProductKey";
            sSql = sSql + ", sDocuType";
            sSql = sSql + ", sLayoutCode";
            sSql = sSql + ", sLayoutType";
            sSql = sSql + ", sLayoutName";
            sSql = sSql + ", sLayoutBody";
            sSql = sSql + ", sLayoutMetaHeader";
            sSql = sSql + ", sLayoutMetaFooter";
            sSql = sSql + ", sLayoutMetaBody";
            sSql = sSql + ", sLayoutDocument";
            sSql = sSql + ", sLayoutImage1";
            sSql = sSql + ", sLayoutImage2";
            sSql = sSql + ", sLayoutImage3";
            sSql = sSql + ", sLayoutImage4";
            sSql = sSql + ", isLayoutHide";
            sSql = sSql + ", sInsert_id";
            sSql = sSql + ", dtInsert_dt";
            sSql = sSql + ", sLastUpdate_id";
            sSql = sSql + ", dtLastUpdate_dt";
            sSql = sSql + ", iConcurrency_id";
            sSql = sSql + ") VALUES (";

            sSql = sSql + "'" + SqlText(aProductKey) + "'";
            sSql = sSql + ", '" + SqlText(aBOlayout.sDocuType) + "'";
            sSql = sSql + ", '" + SqlText(aBOlayout.sLayoutCode) + "'";
            sSql = sSql + ", '" + SqlText(aBOlayout.sLayoutType) + "'";
            sSql = sSql + ", '" + SqlText(aBOlayout.sLayoutName) + "'";
            sSql = sSql + ", '" + SqlText(aBOlayout.sLayoutBody) + "'";
            sSql = sSql + ", '" + SqlText(aBOlayout.sLayoutMetaHeader) + "'";
            sSql = sSql + ", '" + SqlText(aBOlayout.sLayoutMetaFooter) + "'";
            sSql = sSql + ", '" + SqlText(aBOlayout.sLayoutMetaBody) + "'";
            sSql = sSql + ", '" + SqlText(aBOlayout.sLayoutDocument) + "'";
            sSql = sSql + ", '" + SqlText(aBOlayout.sLayoutImage1) + "'";
            sSql = sSql + ", '" + SqlText(aBOlayout.sLayoutImage2) + "'";
            sSql = sSql + ", '" + SqlText(aBOlayout.sLayoutImage3) + "'";
            sSql = sSql + ", '" + SqlText(aBOlayout.sLayoutImage4) + "'";
            // Every value is wrapped in quotes. Text fields go through SqlText, while the bool,
            // the two dates and the concurrency number use their default string conversion, so the
            // dates follow the current culture's format.
            sSql = sSql + ", '" + aBOlayout.isLayoutHide.ToString() + "'";
            sSql = sSql + ", '" + SqlText(aBOlayout.sInsert_id) + "'";
            sSql = sSql + ", '" + aBOlayout.dtInsert_dt + "'";
            sSql = sSql + ", '" + SqlText(aBOlayout.sLastUpdate_id) + "'";
            sSql = sSql + ", '" + aBOlayout.dtLastUpdate_dt + "'";
            sSql = sSql + ", '" + aBOlayout.iConcurrency_id + "'";

            sSql = sSql + ")";

            return sSql;
        }
        /// <summary>
        /// Builds an UPDATE that rewrites every column of the row identified by product key,
        /// document type and layout code. Those three key columns are also set, to the same values
        /// the WHERE clause matches.
        /// </summary>
        private String GetServerUpdateQuery(DocuLayout aBOlayout, string aProductKey)
        {
            string sSql = "UPDATE jalraBexDocuLayout SET ";
            sSql = sSql + "sProductKey = '" + SqlText(aProductKey) + "', ";
            sSql = sSql + "sDocuType = '" + SqlText(aBOlayout.sDocuType) + "', ";
            sSql = sSql + "sLayoutCode = '" + SqlText(aBOlayout.sLayoutCode) + "', ";
            sSql = sSql + "sLayoutType = '" + SqlText(aBOlayout.sLayoutType) + "', ";
            sSql = sSql + "sLayoutName = '" + SqlText(aBOlayout.sLayoutName) + "', ";
            sSql = sSql + "sLayoutBody = '" + SqlText(aBOlayout.sLayoutBody) + "', ";
            sSql = sSql + "sLayoutMetaHeader = '" + SqlText(aBOlayout.sLayoutMetaHeader) + "', ";
            sSql = sSql + "sLayoutMetaFooter = '" + SqlText(aBOlayout.sLayoutMetaFooter) + "', ";
            sSql = sSql + "sLayoutMetaBody = '" + SqlText(aBOlayout.sLayoutMetaBody) + "', ";
            sSql = sSql + "sLayoutDocument = '" + SqlText(aBOlayout.sLayoutDocument) + "', ";
            sSql = sSql + "sLayoutImage1 = '" + SqlText(aBOlayout.sLayoutImage1) + "', ";
            sSql = sSql + "sLayoutImage2 = '" + SqlText(aBOlayout.sLayoutImage2) + "', ";
            sSql = sSql + "sLayoutImage3 = '" + SqlText(aBOlayout.sLayoutImage3) + "', ";
            sSql = sSql + "sLayoutImage4 = '" + SqlText(aBOlayout.sLayoutImage4) + "', ";
            sSql = sSql + "isLayoutHide = '" + aBOlayout.isLayoutHide.ToString() + "', ";
            sSql = sSql + "sInsert_id = '" + SqlText(aBOlayout.sInsert_id) + "', ";
            sSql = sSql + "dtInsert_dt = '" + aBOlayout.dtInsert_dt + "', ";
            sSql = sSql + "sLastUpdate_id = '" + SqlText(aBOlayout.sLastUpdate_id) + "', ";
            sSql = sSql + "dtLastUpdate_dt = '" + aBOlayout.dtLastUpdate_dt + "', ";
            sSql = sSql + "iConcurrency_id = '" + aBOlayout.iConcurrency_id + "'";
            // For example, key K1, type IV and code L1 update only the row where sProductKey =
            // 'K1' AND sDocuType = 'IV' AND sLayoutCode = 'L1'.
            sSql = sSql + " WHERE sProductKey = '" + SqlText(aProductKey) + "' AND sDocuType = '" + SqlText(aBOlayout.sDocuType) + "' AND sLayoutCode = '" + SqlText(aBOlayout.sLayoutCode) + "'";
            return sSql;
        }

        /// <summary>
        /// Runs the same dialog and filter building as Export, but with the "Upload" type, which
        /// skips the file-path check and the XML build.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            DoExportOrUpload("Upload");
        }
        #region Private Methods
        /// <summary>
        /// Doubles each single quote so that the value can sit inside a quoted SQL literal, for
        /// example it's becomes it''s. A null value becomes an empty string.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }
        #endregion


        #region Dispose
        /// <summary>
        /// Releases the designer container only when called from Dispose(true), then lets the base
        /// form clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the report viewer with most of its toolbar hidden, and the three tab pages
        /// holding the sixteen rows, each page laid out at 60-pixel steps. It wires the button
        /// Click handlers and the form's Load, Activated and FormClosing events.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDocumentSetting));
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.tabDocu = new JALRABEX.Utility.ccTabControl();
            this.pgAR = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.ucRV = new JALRABEX.Utility.ucDocuSetting();
            this.ucCN = new JALRABEX.Utility.ucDocuSetting();
            this.ucDN = new JALRABEX.Utility.ucDocuSetting();
            this.ucIV = new JALRABEX.Utility.ucDocuSetting();
            this.ucPI = new JALRABEX.Utility.ucDocuSetting();
            this.ucDO = new JALRABEX.Utility.ucDocuSetting();
            this.ucQO = new JALRABEX.Utility.ucDocuSetting();
            this.lblSample1 = new System.Windows.Forms.Label();
            this.lblDocument1 = new System.Windows.Forms.Label();
            this.pgAP = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.ucPC = new JALRABEX.Utility.ucDocuSetting();
            this.ucPV = new JALRABEX.Utility.ucDocuSetting();
            this.ucSC = new JALRABEX.Utility.ucDocuSetting();
            this.ucSD = new JALRABEX.Utility.ucDocuSetting();
            this.ucSI = new JALRABEX.Utility.ucDocuSetting();
            this.ucRO = new JALRABEX.Utility.ucDocuSetting();
            this.ucPO = new JALRABEX.Utility.ucDocuSetting();
            this.lblSample2 = new System.Windows.Forms.Label();
            this.lblDocument2 = new System.Windows.Forms.Label();
            this.pgOther = new System.Windows.Forms.TabPage();
            this.ucJE = new JALRABEX.Utility.ucDocuSetting();
            this.label1 = new System.Windows.Forms.Label();
            this.ucSOA = new JALRABEX.Utility.ucDocuSetting();
            this.lblSample3 = new System.Windows.Forms.Label();
            this.lblDocument3 = new System.Windows.Forms.Label();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.lblProperties = new System.Windows.Forms.Label();
            this.btnResave = new System.Windows.Forms.Button();
            this.btnUpload = new System.Windows.Forms.Button();
            this.tabDocu.SuspendLayout();
            this.pgAR.SuspendLayout();
            this.pgAP.SuspendLayout();
            this.pgOther.SuspendLayout();
            this.SuspendLayout();
            // 
            // reportViewer
            // 
            this.reportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reportViewer.LocalReport.EnableExternalImages = true;
            this.reportViewer.Location = new System.Drawing.Point(500, 10);
            this.reportViewer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.ShowBackButton = false;
            this.reportViewer.ShowContextMenu = false;
            this.reportViewer.ShowCredentialPrompts = false;
            this.reportViewer.ShowDocumentMapButton = false;
            this.reportViewer.ShowExportButton = false;
            this.reportViewer.ShowFindControls = false;
            this.reportViewer.ShowPageNavigationControls = false;
            this.reportViewer.ShowParameterPrompts = false;
            this.reportViewer.ShowPromptAreaButton = false;
            this.reportViewer.ShowRefreshButton = false;
            this.reportViewer.ShowStopButton = false;
            this.reportViewer.Size = new System.Drawing.Size(470, 550);
            this.reportViewer.TabIndex = 23;
            // 
            // tabDocu
            // 
            this.tabDocu.Controls.Add(this.pgAR);
            this.tabDocu.Controls.Add(this.pgAP);
            this.tabDocu.Controls.Add(this.pgOther);
            this.tabDocu.Location = new System.Drawing.Point(10, 10);
            this.tabDocu.Name = "tabDocu";
            this.tabDocu.SelectedIndex = 0;
            this.tabDocu.Size = new System.Drawing.Size(470, 550);
            this.tabDocu.TabIndex = 26;
            // 
            // pgAR
            // 
            this.pgAR.Controls.Add(this.label3);
            this.pgAR.Controls.Add(this.ucRV);
            this.pgAR.Controls.Add(this.ucCN);
            this.pgAR.Controls.Add(this.ucDN);
            this.pgAR.Controls.Add(this.ucIV);
            this.pgAR.Controls.Add(this.ucPI);
            this.pgAR.Controls.Add(this.ucDO);
            this.pgAR.Controls.Add(this.ucQO);
            this.pgAR.Controls.Add(this.lblSample1);
            this.pgAR.Controls.Add(this.lblDocument1);
            this.pgAR.Location = new System.Drawing.Point(4, 25);
            this.pgAR.Name = "pgAR";
            this.pgAR.Padding = new System.Windows.Forms.Padding(3);
            this.pgAR.Size = new System.Drawing.Size(462, 521);
            this.pgAR.TabIndex = 0;
            this.pgAR.Text = "AR";
            this.pgAR.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(225, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 16);
            this.label3.TabIndex = 41;
            this.label3.Text = "Template";
            // 
            // ucRV
            // 
            this.ucRV.BackColor = System.Drawing.Color.Transparent;
            this.ucRV.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucRV.Location = new System.Drawing.Point(5, 400);
            this.ucRV.Name = "ucRV";
            this.ucRV.Size = new System.Drawing.Size(455, 40);
            this.ucRV.TabIndex = 37;
            // 
            // ucCN
            // 
            this.ucCN.BackColor = System.Drawing.Color.Transparent;
            this.ucCN.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucCN.Location = new System.Drawing.Point(5, 340);
            this.ucCN.Name = "ucCN";
            this.ucCN.Size = new System.Drawing.Size(455, 40);
            this.ucCN.TabIndex = 36;
            // 
            // ucDN
            // 
            this.ucDN.BackColor = System.Drawing.Color.Transparent;
            this.ucDN.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucDN.Location = new System.Drawing.Point(5, 280);
            this.ucDN.Name = "ucDN";
            this.ucDN.Size = new System.Drawing.Size(455, 40);
            this.ucDN.TabIndex = 35;
            // 
            // ucIV
            // 
            this.ucIV.BackColor = System.Drawing.Color.Transparent;
            this.ucIV.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucIV.Location = new System.Drawing.Point(5, 220);
            this.ucIV.Name = "ucIV";
            this.ucIV.Size = new System.Drawing.Size(455, 40);
            this.ucIV.TabIndex = 34;
            // 
            // ucPI
            // 
            this.ucPI.BackColor = System.Drawing.Color.Transparent;
            this.ucPI.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucPI.Location = new System.Drawing.Point(5, 160);
            this.ucPI.Name = "ucPI";
            this.ucPI.Size = new System.Drawing.Size(455, 40);
            this.ucPI.TabIndex = 33;
            // 
            // ucDO
            // 
            this.ucDO.BackColor = System.Drawing.Color.Transparent;
            this.ucDO.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucDO.Location = new System.Drawing.Point(5, 100);
            this.ucDO.Name = "ucDO";
            this.ucDO.Size = new System.Drawing.Size(455, 40);
            this.ucDO.TabIndex = 32;
            // 
            // ucQO
            // 
            this.ucQO.BackColor = System.Drawing.Color.Transparent;
            this.ucQO.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucQO.Location = new System.Drawing.Point(5, 40);
            this.ucQO.Name = "ucQO";
            this.ucQO.Size = new System.Drawing.Size(455, 40);
            this.ucQO.TabIndex = 31;
            // 
            // lblSample1
            // 
            this.lblSample1.AutoSize = true;
            this.lblSample1.BackColor = System.Drawing.Color.Transparent;
            this.lblSample1.Location = new System.Drawing.Point(105, 15);
            this.lblSample1.Name = "lblSample1";
            this.lblSample1.Size = new System.Drawing.Size(81, 16);
            this.lblSample1.TabIndex = 23;
            this.lblSample1.Text = "Sample Data";
            // 
            // lblDocument1
            // 
            this.lblDocument1.AutoSize = true;
            this.lblDocument1.BackColor = System.Drawing.Color.Transparent;
            this.lblDocument1.Location = new System.Drawing.Point(5, 15);
            this.lblDocument1.Name = "lblDocument1";
            this.lblDocument1.Size = new System.Drawing.Size(65, 16);
            this.lblDocument1.TabIndex = 19;
            this.lblDocument1.Text = "Document";
            // 
            // pgAP
            // 
            this.pgAP.Controls.Add(this.label2);
            this.pgAP.Controls.Add(this.ucPC);
            this.pgAP.Controls.Add(this.ucPV);
            this.pgAP.Controls.Add(this.ucSC);
            this.pgAP.Controls.Add(this.ucSD);
            this.pgAP.Controls.Add(this.ucSI);
            this.pgAP.Controls.Add(this.ucRO);
            this.pgAP.Controls.Add(this.ucPO);
            this.pgAP.Controls.Add(this.lblSample2);
            this.pgAP.Controls.Add(this.lblDocument2);
            this.pgAP.Location = new System.Drawing.Point(4, 25);
            this.pgAP.Name = "pgAP";
            this.pgAP.Padding = new System.Windows.Forms.Padding(3);
            this.pgAP.Size = new System.Drawing.Size(462, 521);
            this.pgAP.TabIndex = 1;
            this.pgAP.Text = "AP";
            this.pgAP.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(225, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 16);
            this.label2.TabIndex = 47;
            this.label2.Text = "Template";
            // 
            // ucPC
            // 
            this.ucPC.BackColor = System.Drawing.Color.Transparent;
            this.ucPC.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucPC.Location = new System.Drawing.Point(5, 400);
            this.ucPC.Name = "ucPC";
            this.ucPC.Size = new System.Drawing.Size(455, 40);
            this.ucPC.TabIndex = 46;
            // 
            // ucPV
            // 
            this.ucPV.BackColor = System.Drawing.Color.Transparent;
            this.ucPV.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucPV.Location = new System.Drawing.Point(5, 340);
            this.ucPV.Name = "ucPV";
            this.ucPV.Size = new System.Drawing.Size(455, 40);
            this.ucPV.TabIndex = 44;
            // 
            // ucSC
            // 
            this.ucSC.BackColor = System.Drawing.Color.Transparent;
            this.ucSC.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucSC.Location = new System.Drawing.Point(5, 280);
            this.ucSC.Name = "ucSC";
            this.ucSC.Size = new System.Drawing.Size(455, 40);
            this.ucSC.TabIndex = 43;
            // 
            // ucSD
            // 
            this.ucSD.BackColor = System.Drawing.Color.Transparent;
            this.ucSD.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucSD.Location = new System.Drawing.Point(5, 220);
            this.ucSD.Name = "ucSD";
            this.ucSD.Size = new System.Drawing.Size(455, 40);
            this.ucSD.TabIndex = 42;
            // 
            // ucSI
            // 
            this.ucSI.BackColor = System.Drawing.Color.Transparent;
            this.ucSI.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucSI.Location = new System.Drawing.Point(5, 160);
            this.ucSI.Name = "ucSI";
            this.ucSI.Size = new System.Drawing.Size(455, 40);
            this.ucSI.TabIndex = 41;
            // 
            // ucRO
            // 
            this.ucRO.BackColor = System.Drawing.Color.Transparent;
            this.ucRO.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucRO.Location = new System.Drawing.Point(5, 100);
            this.ucRO.Name = "ucRO";
            this.ucRO.Size = new System.Drawing.Size(455, 40);
            this.ucRO.TabIndex = 40;
            // 
            // ucPO
            // 
            this.ucPO.BackColor = System.Drawing.Color.Transparent;
            this.ucPO.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucPO.Location = new System.Drawing.Point(5, 40);
            this.ucPO.Name = "ucPO";
            this.ucPO.Size = new System.Drawing.Size(455, 40);
            this.ucPO.TabIndex = 39;
            // 
            // lblSample2
            // 
            this.lblSample2.AutoSize = true;
            this.lblSample2.BackColor = System.Drawing.Color.Transparent;
            this.lblSample2.Location = new System.Drawing.Point(105, 15);
            this.lblSample2.Name = "lblSample2";
            this.lblSample2.Size = new System.Drawing.Size(81, 16);
            this.lblSample2.TabIndex = 23;
            this.lblSample2.Text = "Sample Data";
            // 
            // lblDocument2
            // 
            this.lblDocument2.AutoSize = true;
            this.lblDocument2.BackColor = System.Drawing.Color.Transparent;
            this.lblDocument2.Location = new System.Drawing.Point(5, 15);
            this.lblDocument2.Name = "lblDocument2";
            this.lblDocument2.Size = new System.Drawing.Size(65, 16);
            this.lblDocument2.TabIndex = 20;
            this.lblDocument2.Text = "Document";
            // 
            // pgOther
            // 
            this.pgOther.Controls.Add(this.ucJE);
            this.pgOther.Controls.Add(this.label1);
            this.pgOther.Controls.Add(this.ucSOA);
            this.pgOther.Controls.Add(this.lblSample3);
            this.pgOther.Controls.Add(this.lblDocument3);
            this.pgOther.Location = new System.Drawing.Point(4, 25);
            this.pgOther.Name = "pgOther";
            this.pgOther.Size = new System.Drawing.Size(462, 521);
            this.pgOther.TabIndex = 2;
            this.pgOther.Text = "Others";
            this.pgOther.UseVisualStyleBackColor = true;
            // 
            // ucJE
            // 
            this.ucJE.BackColor = System.Drawing.Color.Transparent;
            this.ucJE.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucJE.Location = new System.Drawing.Point(5, 100);
            this.ucJE.Name = "ucJE";
            this.ucJE.Size = new System.Drawing.Size(455, 40);
            this.ucJE.TabIndex = 41;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(225, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 16);
            this.label1.TabIndex = 40;
            this.label1.Text = "Template";
            // 
            // ucSOA
            // 
            this.ucSOA.BackColor = System.Drawing.Color.Transparent;
            this.ucSOA.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucSOA.Location = new System.Drawing.Point(5, 40);
            this.ucSOA.Name = "ucSOA";
            this.ucSOA.Size = new System.Drawing.Size(455, 40);
            this.ucSOA.TabIndex = 39;
            // 
            // lblSample3
            // 
            this.lblSample3.AutoSize = true;
            this.lblSample3.BackColor = System.Drawing.Color.Transparent;
            this.lblSample3.Location = new System.Drawing.Point(105, 15);
            this.lblSample3.Name = "lblSample3";
            this.lblSample3.Size = new System.Drawing.Size(81, 16);
            this.lblSample3.TabIndex = 22;
            this.lblSample3.Text = "Sample Data";
            // 
            // lblDocument3
            // 
            this.lblDocument3.AutoSize = true;
            this.lblDocument3.BackColor = System.Drawing.Color.Transparent;
            this.lblDocument3.Location = new System.Drawing.Point(5, 15);
            this.lblDocument3.Name = "lblDocument3";
            this.lblDocument3.Size = new System.Drawing.Size(65, 16);
            this.lblDocument3.TabIndex = 21;
            this.lblDocument3.Text = "Document";
            // 
            // btnGenerate
            // 
            this.btnGenerate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenerate.Location = new System.Drawing.Point(890, 569);
            this.btnGenerate.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(80, 80);
            this.btnGenerate.TabIndex = 30;
            this.btnGenerate.Text = "Generate Document";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExport.Location = new System.Drawing.Point(10, 569);
            this.btnExport.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(80, 80);
            this.btnExport.TabIndex = 28;
            this.btnExport.Text = "Export\r\nSetting";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // lblProperties
            // 
            this.lblProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblProperties.BackColor = System.Drawing.Color.Transparent;
            this.lblProperties.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblProperties.Location = new System.Drawing.Point(500, 569);
            this.lblProperties.Name = "lblProperties";
            this.lblProperties.Size = new System.Drawing.Size(253, 71);
            this.lblProperties.TabIndex = 1014;
            this.lblProperties.Text = "Letterhead: True\r\nItem: False\r\nPaper Size: A4";
            // 
            // btnResave
            // 
            this.btnResave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResave.Location = new System.Drawing.Point(804, 569);
            this.btnResave.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnResave.Name = "btnResave";
            this.btnResave.Size = new System.Drawing.Size(80, 80);
            this.btnResave.TabIndex = 29;
            this.btnResave.Text = "Resave \r\nDocument";
            this.btnResave.UseVisualStyleBackColor = true;
            this.btnResave.Click += new System.EventHandler(this.btnResave_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUpload.Location = new System.Drawing.Point(96, 569);
            this.btnUpload.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(80, 80);
            this.btnUpload.TabIndex = 1015;
            this.btnUpload.Text = "Upload";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // frmDocumentSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.btnResave);
            this.Controls.Add(this.lblProperties);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.tabDocu);
            this.Controls.Add(this.reportViewer);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmDocumentSetting";
            this.Text = "Document Setting";
            this.Activated += new System.EventHandler(this.frmDocumentSetting_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            this.tabDocu.ResumeLayout(false);
            this.pgAR.ResumeLayout(false);
            this.pgAR.PerformLayout();
            this.pgAP.ResumeLayout(false);
            this.pgAP.PerformLayout();
            this.pgOther.ResumeLayout(false);
            this.pgOther.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
    #endregion
}
