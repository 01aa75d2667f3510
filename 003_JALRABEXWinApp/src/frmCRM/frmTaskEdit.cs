/*
 * Loads one task by its id in the constructor and fills the dialog from it on Load. On OK it
 * writes the edited fields, the current user and the update time back to the same record; Cancel
 * closes without saving.
 */
using System;
using System.Windows.Forms;

using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmCRM
{
    /// <summary>
    /// Edits one follow-up task of a lead (jalrabexLeadsTask) from the task list: its dates,
    /// description, employee and whether it is closed.
    /// </summary>
    public partial class frmTaskEdit : ccForm
    {
        private LeadsTask task;

        public frmTaskEdit(int iTaskId)
        {
            InitializeComponent();
            task = new LeadsTask(CurrentAccess.cnPublic);
            task.LoadByPK(iTaskId);
        }

        private void frmTaskEdit_Load(object sender, EventArgs e)
        {
            // The employee list is loaded before the task's employee is selected, so there is an
            // item to match.
            JALRABEXLoadCombo.loadCboEmployee(cboEmployee);
            dtpDate.Value = JALRABEXConvert.ToDateTime(task.dtTaskDate);
            dtpDue.Value = JALRABEXConvert.ToDateTime(task.dtTaskDue);
            txtDescription.Text = task.sTaskDescription;
            JALRABEXCombobox.SetSelectedValue(cboEmployee, task.sTaskEmployee);
            chkClosed.Checked = task.isTaskClosed;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A blank or spaces-only description stops the save and leaves the dialog open.
            if (txtDescription.Text.Trim() == "")
            {
                JALRABEXUtility.ShowMessage("Mandatory");
                return;
            }
            // Dates are written back as yyyy-MM-dd text, without the time.
            task.dtTaskDate = dtpDate.Value.ToString("yyyy-MM-dd");
            task.dtTaskDue = dtpDue.Value.ToString("yyyy-MM-dd");
            task.sTaskDescription = txtDescription.Text.Trim();
            // With nothing selected, an empty string is stored instead of null.
            task.sTaskEmployee = JALRABEXCombobox.GetSelectedValueString(cboEmployee) ?? "";
            task.isTaskClosed = chkClosed.Checked;
            task.sLastUpdate_id = CurrentAccess.sUserId;
            task.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            task.UpdateByPK(task.iTask_id);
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
