/*
 * Handles the import-PEPPOL label click on the shared base form, choosing what to do from the
 * running form's Name. For frmSI, frmSC and frmEO it first needs a PEPPOL id from
 * JALRABEXPeppolSetting, then calls the virtual ImportPEPPOL hook. Only frmSI and frmSC also save
 * the imported record and refresh the list and report. frmIV and frmCN instead open a modal
 * frmPeppolInvoice dialog. Dispose releases designer components.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

using JALRABEX.Utility;
using JALRABEX.BusinessLogic;
using JALRABEX.BusinessLayer;
using JALRABEX.WinApp.frmUI;


namespace JALRABEX.WinApp
{
	public partial class JALRABEXFormBase : Form, JALRABEX.Utility.IFccReportViewer
	{
        #region PEPPOL Stuffs
        /// <summary>
        /// Any form whose Name matches none of the five branches does nothing on click.
        /// </summary>
        private void lblImportPEPPOL_Click(object sender, EventArgs e)
        {
            if (this.Name == "frmSI" || this.Name == "frmSC")
            {
                string sSupplierPEPPOL = "";

                Company oComp = new Company(CurrentAccess.cnPublic);

                oComp.sCompanyCode = CurrentAccess.sCompanyCode;
                oComp.WhereFilter = Company.WhereFilters.sCompanyCode;
                oComp.Open(false);
                oComp.Read();

                // An exception while loading the setting gets the same message and early return as
                // an empty PeppolId, so ImportPEPPOL runs only with a non-empty id.
                try
                {
                    JALRABEXPeppolSetting oJALRABEXPepSt = new JALRABEXPeppolSetting();

                    oJALRABEXPepSt.Load();

                    sSupplierPEPPOL = oJALRABEXPepSt.PeppolId;

                    if (sSupplierPEPPOL == "")
                    {
                        JALRABEXMessageBox.Show("Company is not or has yet to check for PEPPOL ready.", "PEPPOL Invoice - Import");
                        return;
                    }
                }
                catch 
                {
                    JALRABEXMessageBox.Show("Company is not or has yet to check for PEPPOL ready.", "PEPPOL Invoice - Import");
                    return;
                }

                // Gives the record a run name before importing when a run type is set but no name
                // is assigned yet.
                if (this.sRunType != "" && this.sRunName == "")
                    changeRunNumName();

                // The base ImportPEPPOL always returns true, so a form that does not override it
                // goes straight to saving with nothing imported.
                bool bComplete = this.ImportPEPPOL(sSupplierPEPPOL);

                if (bComplete)
                {
                    // The form switches to Adding before ItemSave and returns to Normal only after
                    // a successful save; if the save fails it stays in Adding.
                    this.FormState = FormStateEnum.Adding;

                    if (ItemSave())
                    {                        
                        this.FormState = FormStateEnum.Normal;
                        JALRABEXMessageBox.Show("Import Complete");

                        // The grid reload and report happen only for a single import, not while
                        // ImportingAll is set.
                        if (this.ImportingAll == ImportingAllEnum.No)
                        {
                            this.LoadGrdList();
                            this.ReportShow();
                        }
                    }
                    else
                        this.ImportingAll = ImportingAllEnum.No;
                }

                // Reached after both success and failure, but not after the early returns above.
                this.FormDisplay = FormDisplayEnum.No;
            }
            else if (this.Name == "frmIV")
            {
                // Modal dialog; the "IS" argument here and "CS" for frmCN are the only differences
                // between the two branches.
                frmPeppolInvoice frmPI = new frmPeppolInvoice("IS");
                frmPI.StartPosition = FormStartPosition.CenterScreen;
                frmPI.ShowDialog();
            }
            else if (this.Name == "frmCN")
            {
                frmPeppolInvoice frmPI = new frmPeppolInvoice("CS");
                frmPI.StartPosition = FormStartPosition.CenterScreen;
                frmPI.ShowDialog();
            }
            else if (this.Name == "frmEO")
            {
                // Uses the same PEPPOL id check as the frmSI/frmSC branch, but does not change the
                // run name, FormState or save anything.
                string sSupplierPEPPOL = "";

                Company oComp = new Company(CurrentAccess.cnPublic);

                oComp.sCompanyCode = CurrentAccess.sCompanyCode;
                oComp.WhereFilter = Company.WhereFilters.sCompanyCode;
                oComp.Open(false);
                oComp.Read();

                try
                {
                    JALRABEXPeppolSetting oJALRABEXPepSt = new JALRABEXPeppolSetting();

                    oJALRABEXPepSt.Load();

                    sSupplierPEPPOL = oJALRABEXPepSt.PeppolId;

                    if (sSupplierPEPPOL == "")
                    {
                        JALRABEXMessageBox.Show("Company is not or has yet to check for PEPPOL ready.", "PEPPOL Invoice - Import");
                        return;
                    }
                }
                catch 
                {
                    JALRABEXMessageBox.Show("Company is not or has yet to check for PEPPOL ready.", "PEPPOL Invoice - Import");
                    return;
                }

                bool bComplete = this.ImportPEPPOL(sSupplierPEPPOL);

                if (bComplete)
                {
                    JALRABEXMessageBox.Show("Import Complete");

                    this.LoadGrdList();
                }

                this.FormDisplay = FormDisplayEnum.No;
            }
        }

        /// <summary>
        /// Derived forms override this hook to do the import; the return value decides whether the
        /// caller saves and refreshes.
        /// </summary>
        protected virtual bool ImportPEPPOL(string sSupplierPEPPOL)
        {
            return true;
        }
        #endregion

        #region Designer stuffs
        /// <summary>
        /// Disposes designer components only on explicit disposal, then always calls the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

    }
}
