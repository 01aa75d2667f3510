/*
 * Walks the page once at load and adds one grid row for each control implementing
 * IFdisplayccControl or IFdisplayucControl. Each row starts on the type found in dsControlType,
 * which is read only here. On OK, every stored row for the company, the current user and frm.Name
 * is deleted. One row is then inserted for each control whose choice isn't Normal, so a control
 * with no row counts as Normal. frm supplies both the caption and the key, and ctlPage supplies
 * the controls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.WinApp
{
    /// <summary>
    /// For a template user: how each field on a form's detail page shows for the users built on
    /// the template (Normal, ReadOnly, Disable, Hide; user controls only Normal or Hide). The
    /// choices are stored in jalrabexControlType under the company, this user and the form, as
    /// the fields read them back (JALRABEXUtility.getControlType).
    /// </summary>
    public partial class frmControlDialog : ccForm
    {
        private Form frm;
        private Control ctlPage;
        /// <summary>
        /// Its first table supplies sCtrlName and sCtrlType pairs. When it is null or has no
        /// tables, every row starts on Normal.
        /// </summary>
        private DataSet dsControlType;

        public frmControlDialog(Form frm, Control ctlPage, DataSet dsControlType)
        {
            InitializeComponent();
            this.frm = frm;
            this.ctlPage = ctlPage;
            this.dsControlType = dsControlType;
        }

        private void frmControlDialog_Load(object sender, EventArgs e)
        {
            Text = "Field Display - " + frm.Text;
            colControl.ReadOnly = true;
            addControls(ctlPage);
        }

        private void addControls(Control parent)
        {
            foreach (Control ctl in parent.Controls)
            {
                if (ctl is IFdisplayccControl || ctl is IFdisplayucControl)
                {
                    int i = grdControl.Rows.Add();
                    grdControl.Rows[i].Cells[colControl.Index].Value = ctl.Name;
                    DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)grdControl.Rows[i].Cells[colType.Index];
                    if (ctl is IFdisplayccControl)
                        cell.Items.AddRange("Normal", "ReadOnly", "Disable", "Hide");
                    else
                        cell.Items.AddRange("Normal", "Hide");
                    // The stored type is matched to the offered items ignoring case, so "readonly"
                    // selects ReadOnly. A type the row doesn't offer, such as Disable stored for
                    // an IFdisplayucControl, matches nothing and the row falls back to Normal.
                    string sType = getType(ctl.Name);
                    foreach (object item in cell.Items)
                        if (item.ToString().ToUpper() == sType.ToUpper()) cell.Value = item;
                    if (cell.Value == null) cell.Value = "Normal";
                }
                // Containers are searched recursively, but an IFdisplayucControl's own children
                // are not, so it gets a single row under its own name.
                if (!(ctl is IFdisplayucControl) && ctl.HasChildren) addControls(ctl);
            }
        }

        /// <summary>
        /// Names compare case-sensitively and the first matching row wins. No match gives "", which
        /// selects no item.
        /// </summary>
        private string getType(string sName)
        {
            if (dsControlType == null || dsControlType.Tables.Count == 0) return "";
            foreach (DataRow dr in dsControlType.Tables[0].Rows)
                if (Convert.ToString(dr["sCtrlName"]) == sName) return Convert.ToString(dr["sCtrlType"]);
            return "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits a combo box that is still being edited; without this the last change would
            // not be read below.
            grdControl.EndEdit();
            SqlCommand cmd = new SqlCommand("DELETE FROM jalrabexControlType WHERE sCompanyCode = @Company AND sUserId = @User AND sDocuName = @Form", CurrentAccess.cnPublic);
            cmd.Parameters.AddWithValue("@Company", CurrentAccess.sCompanyCode);
            cmd.Parameters.AddWithValue("@User", CurrentAccess.sUserId);
            cmd.Parameters.AddWithValue("@Form", frm.Name);
            cmd.ExecuteNonQuery();

            string sNow = JALRABEXDate.NowFormatted();
            foreach (DataGridViewRow row in grdControl.Rows)
            {
                string sType = row.Cells[colType.Index].Value + "";
                // Normal is never stored, because the delete above already leaves those controls
                // without a row.
                if (sType == "" || sType == "Normal") continue;
                ControlType ct = new ControlType(CurrentAccess.cnPublic);
                ct.sCompanyCode = CurrentAccess.sCompanyCode;
                ct.sUserId = CurrentAccess.sUserId;
                ct.sDocuName = frm.Name;
                ct.sCtrlName = row.Cells[colControl.Index].Value + "";
                ct.sCtrlType = sType;
                ct.sInsert_id = ct.sLastUpdate_id = CurrentAccess.sUserId;
                ct.dtInsert_dt = ct.dtLastUpdate_dt = sNow;
                ct.Insert();
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
