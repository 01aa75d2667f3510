using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using JALRABEX.WinApp.Library;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Chooses the company to work in and sets the session's company values from it. A user that
    /// can reach one company only gets it without being asked (isOnlyCompany). Cancel keeps the
    /// company already in use; with none chosen yet it logs the user off, so login runs again.
    /// </summary>
    public partial class frmCompany : ccForm
    {
        public bool isOnlyCompany = false;

        public frmCompany()
        {
            InitializeComponent();
        }

        private void frmCompany_Load(object sender, EventArgs e)
        {
            btnOK.Initialise();
            btnCancel.Initialise();

            // Standard (customer) users below SYSADMIN only see the companies their roles have
            // modules in.
            List<string> lstAllowed = null;
            if (CurrentAccess.norsavexAccType == CurrentAccess.NorsaVexAccountType.Customer && !CurrentAccess.isSysAdmin)
            {
                lstAllowed = new List<string>();
                foreach (DataRow dr in cUserRights.getAllowAccessCompany().Tables[0].Rows)
                    lstAllowed.Add(dr["sCompanyCode"] + "");
            }

            Company company = new Company(CurrentAccess.cnPublic);
            company.OrderByFilter = CompanyDC.OrderByFilters.sCompanyCode;
            company.Open(false);
            while (company.Read())
            {
                if (lstAllowed != null && !lstAllowed.Contains(company.sCompanyCode)) continue;
                ListViewItem item = new ListViewItem(new string[] { company.sCompanyCode, company.sCompanyName });
                item.Tag = company.iCompany_id;
                lvCompany.Items.Add(item);
                if (company.iCompany_id == CurrentAccess.iCompanyId) item.Selected = true;
            }
            if (lvCompany.Items.Count > 0 && lvCompany.SelectedItems.Count == 0)
                lvCompany.Items[0].Selected = true;

            isOnlyCompany = lvCompany.Items.Count <= 1;
            if (lvCompany.Items.Count == 0)
                JALRABEXMessageBox.Show("No company is assigned to user " + CurrentAccess.sUserId + ".", Text);
            else if (isOnlyCompany)
                BeginInvoke(new Action(() => btnOK.PerformClick()));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lvCompany.SelectedItems.Count == 0) return;
            selectCompany((int)lvCompany.SelectedItems[0].Tag);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void lvCompany_DoubleClick(object sender, EventArgs e)
        {
            btnOK.PerformClick();
        }

        /// <summary>
        /// The company row comes from the company buffer (refreshed, as frmCompanyNew may just have
        /// added one), and the defaults row of the company is loaded with it.
        /// </summary>
        private static void selectCompany(int iCompanyId)
        {
            Company company = new Company(CurrentAccess.cnPublic);
            company.LoadByPK(iCompanyId);

            CurrentAccess.iCompanyId = company.iCompany_id;
            CurrentAccess.sCompanyCode = company.sCompanyCode;
            CurrentAccess.sLoginCompanyCode = company.sCompanyCode;
            CurrentAccess.sCompanyName = company.sCompanyName;
            CurrentAccess.sCompanyCurrency = company.sCurrencyAcc;
            CurrentAccess.sCompanyGstCurrency = company.sCurrencyGst;
            CurrentAccess.sCompanyRegNum = company.sCompanyRegNum;
            CurrentAccess.isCompanyGstRegistered = company.isCompanyGstRegistered;
            CurrentAccess.sCompanyGstNum = company.sCompanyGstNum;

            CurrentAccess.buffer.bfCompany.Refresh();
            CurrentAccess.drCompany = CurrentAccess.buffer.bfCompany.getRowByPK(company.sCompanyCode);
            CurrentAccess.drSystemDefault = JALRABEXUtility.getDefaultData().Tables[0].Rows[0];
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void frmCompany_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK || CurrentAccess.iCompanyId != 0) return;
            CurrentAccess.jalrabexLicenseLogin.Logout();
            CurrentAccess.iUserId = 0;
        }
    }
}
