/*
 * Shows the current user's CRM lead tasks for the current company in a locked grid and lets the
 * user close, edit or jump to the lead of a task through a right-click menu. LoadGrid is the
 * single refresh path: form load, toggling the closed-task checkbox and each menu action that
 * changes data all call it to rebuild every row. Each row keeps its task id, lead id and closed
 * flag in cell Tags, which the menu handlers read back through the row index saved when the menu
 * was opened. The mouse position from the grid's MouseDown is kept so the menu can appear where
 * the user clicked.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmCRM
{
    public partial class frmTasks : ccForm
    {
        /// <summary>
        /// Last mouse-down position in grid coordinates, written by grdTask_MouseDown before the
        /// cell click arrives and used to place the context menu.
        /// </summary>
        private int X;
        private int Y;
        /// <summary>
        /// Index of the row that was right-clicked; the three menu handlers act on this row.
        /// </summary>
        private int iRow = 0;

        public frmTasks()
        {
            InitializeComponent();
        }

        private void frmTasks_Load(object sender, EventArgs e)
        {
            CurrentApp.fMenu.MenuTextStatus("");
            LoadGrid();
        }

        private void chkClosed_CheckedChanged(object sender, EventArgs e)
        {
            LoadGrid();
        }

        /// <summary>
        /// Rebuilds the grid from the database, clearing old rows first so a reload never
        /// duplicates them.
        /// </summary>
        private void LoadGrid()
        {
            // Limits rows to tasks whose lead belongs to the current company and that the current
            // user inserted; single quotes in both values are doubled so they stay inside the SQL
            // string literals.
            string query = "SELECT iTask_id, a.sLeadsId, dtTaskDate, sTaskDescription, dtTaskDue, sTaskEmployee, isTaskClosed FROM [jalrabexLeadsTask] a" + Environment.NewLine +
"LEFT OUTER JOIN [jalrabexLeads] b ON a.sLeadsId = b.sLeadsId" + Environment.NewLine +
"WHERE b.sCompanyCode = '" + (CurrentAccess.sCompanyCode + "").Replace("'", "''") + "' AND a.sInsert_id = '" + (CurrentAccess.sUserId + "").Replace("'", "''") + "'";

            // With the box unchecked only open tasks are listed; checked, closed tasks are listed
            // too.
            if (!this.chkClosed.Checked)
                query += Environment.NewLine + "AND isTaskClosed = 0";

            query += Environment.NewLine + "ORDER BY dtTaskDate";

            DataTable dtSource = JALRABEXUtility.getDataTable(query, false);
            this.grdTask.Rows.Clear();
            foreach (DataRow row in dtSource.Rows)
            {
                // Due date and today are both cut to midnight so the colour test compares whole
                // days and ignores the time of day.
                DateTime dt1 = JALRABEXConvert.ToDateTime(row["dtTaskDue"]);
                DateTime dtDate1 = new DateTime(dt1.Year, dt1.Month, dt1.Day);
                DateTime dt2 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

                // Rows.Add returns the new row's index, which the following lines use to fill that
                // row.
                int Row = grdTask.Rows.Add();
                grdTask.Rows[Row].Cells["cTaskDate"].Value = JALRABEXConvert.ToDateTime(row["dtTaskDate"]).ToString("yyyy-MM-dd");
                // Tags carry the hidden keys: task id here, lead id on the description cell,
                // closed flag on the due cell.
                grdTask.Rows[Row].Cells["cTaskDate"].Tag = row["iTask_id"] + "";
                grdTask.Rows[Row].Cells["cTaskDescription"].Value = row["sTaskDescription"] + "";
                grdTask.Rows[Row].Cells["cTaskDescription"].Tag = row["sLeadsId"] + "";
                grdTask.Rows[Row].Cells["cTaskDue"].Value = JALRABEXConvert.ToDateTime(row["dtTaskDue"]).ToString("yyyy-MM-dd");
                grdTask.Rows[Row].Cells["cTaskDue"].Tag = JALRABEXConvert.ToBoolean(row["isTaskClosed"]);
                grdTask.Rows[Row].Cells["cTaskEmp"].Value = row["sTaskEmployee"] + "";

                // Closed tasks are grey whatever their due date; the due-date colours below apply
                // only to open tasks.
                if(JALRABEXConvert.ToBoolean(row["isTaskClosed"]))
                {
                    grdTask.Rows[Row].Cells["cTaskDate"].Style.BackColor = Color.LightGray;
                    grdTask.Rows[Row].Cells["cTaskDescription"].Style.BackColor = Color.LightGray;
                    grdTask.Rows[Row].Cells["cTaskDue"].Style.BackColor = Color.LightGray;
                    grdTask.Rows[Row].Cells["cTaskEmp"].Style.BackColor = Color.LightGray;
                    // Selection colour is set to the same colour so a selected row still shows its
                    // status.
                    grdTask.Rows[Row].Cells["cTaskDate"].Style.SelectionBackColor = Color.LightGray;
                    grdTask.Rows[Row].Cells["cTaskDescription"].Style.SelectionBackColor = Color.LightGray;
                    grdTask.Rows[Row].Cells["cTaskDue"].Style.SelectionBackColor = Color.LightGray;
                    grdTask.Rows[Row].Cells["cTaskEmp"].Style.SelectionBackColor = Color.LightGray;
                }
                else
                {
                    // Overdue when today is later than the due day: a task due yesterday at 23:00
                    // becomes yesterday 00:00, today 00:00 is later, so the row turns red.
                    if (dt2 > dtDate1)
                    {
                        grdTask.Rows[Row].Cells["cTaskDate"].Style.BackColor = Color.PaleVioletRed;
                        grdTask.Rows[Row].Cells["cTaskDescription"].Style.BackColor = Color.PaleVioletRed;
                        grdTask.Rows[Row].Cells["cTaskDue"].Style.BackColor = Color.PaleVioletRed;
                        grdTask.Rows[Row].Cells["cTaskEmp"].Style.BackColor = Color.PaleVioletRed;
                        grdTask.Rows[Row].Cells["cTaskDate"].Style.SelectionBackColor = Color.PaleVioletRed;
                        grdTask.Rows[Row].Cells["cTaskDescription"].Style.SelectionBackColor = Color.PaleVioletRed;
                        grdTask.Rows[Row].Cells["cTaskDue"].Style.SelectionBackColor = Color.PaleVioletRed;
                        grdTask.Rows[Row].Cells["cTaskEmp"].Style.SelectionBackColor = Color.PaleVioletRed;
                    }
                    else if (dt2 == dtDate1)
                    {
                        grdTask.Rows[Row].Cells["cTaskDate"].Style.BackColor = Color.PaleGreen;
                        grdTask.Rows[Row].Cells["cTaskDescription"].Style.BackColor = Color.PaleGreen;
                        grdTask.Rows[Row].Cells["cTaskDue"].Style.BackColor = Color.PaleGreen;
                        grdTask.Rows[Row].Cells["cTaskEmp"].Style.BackColor = Color.PaleGreen;
                        grdTask.Rows[Row].Cells["cTaskDate"].Style.SelectionBackColor = Color.PaleGreen;
                        grdTask.Rows[Row].Cells["cTaskDescription"].Style.SelectionBackColor = Color.PaleGreen;
                        grdTask.Rows[Row].Cells["cTaskDue"].Style.SelectionBackColor = Color.PaleGreen;
                        grdTask.Rows[Row].Cells["cTaskEmp"].Style.SelectionBackColor = Color.PaleGreen;
                    }
                    else
                    {
                        grdTask.Rows[Row].Cells["cTaskDate"].Style.BackColor = Color.White;
                        grdTask.Rows[Row].Cells["cTaskDescription"].Style.BackColor = Color.White;
                        grdTask.Rows[Row].Cells["cTaskDue"].Style.BackColor = Color.White;
                        grdTask.Rows[Row].Cells["cTaskEmp"].Style.BackColor = Color.White;
                        grdTask.Rows[Row].Cells["cTaskDate"].Style.SelectionBackColor = Color.White;
                        grdTask.Rows[Row].Cells["cTaskDescription"].Style.SelectionBackColor = Color.White;
                        grdTask.Rows[Row].Cells["cTaskDue"].Style.SelectionBackColor = Color.White;
                        grdTask.Rows[Row].Cells["cTaskEmp"].Style.SelectionBackColor = Color.White;
                    }
                }

                // Black selection text keeps text readable against the light status colours, which
                // replace the normal selection highlight.
                grdTask.Rows[Row].Cells["cTaskDate"].Style.SelectionForeColor = Color.Black;
                grdTask.Rows[Row].Cells["cTaskDescription"].Style.SelectionForeColor = Color.Black;
                grdTask.Rows[Row].Cells["cTaskDue"].Style.SelectionForeColor = Color.Black;
                grdTask.Rows[Row].Cells["cTaskEmp"].Style.SelectionForeColor = Color.Black;
            }
        }

        private void grdTask_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void grdTask_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on the column header row give a negative index and are ignored.
            if (e.RowIndex < 0) return;
            if (e.Button == MouseButtons.Right)
            {
                this.iRow = e.RowIndex;
                Point p = new Point(X, Y);

                // X and Y are grid coordinates, and sender is the grid, so the menu opens at the
                // click point.
                this.contextMenuStrip1.Show(sender as Control, p);

                // Close Task is hidden for a task already closed, using the flag kept in the due
                // cell's Tag.
                this.closeTaskToolStripMenuItem.Visible = !Convert.ToBoolean(grdTask.Rows[iRow].Cells["cTaskDue"].Tag);
            }
        }

        private void grdTask_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {

        }

        private void grdTask_MouseDown(object sender, MouseEventArgs e)
        {
            this.X = e.X;
            this.Y = e.Y;
        }

        /// <summary>
        /// Marks the saved row's task as closed, then reloads; if closed tasks are hidden, the row
        /// leaves the list.
        /// </summary>
        private void closeTaskToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int taskId = JALRABEXConvert.ToInt32(this.grdTask.Rows[iRow].Cells["cTaskDate"].Tag);
            string query = "UPDATE [jalrabexLeadsTask] SET isTaskClosed = 1 WHERE iTask_id = " + taskId.ToString();
            JALRABEXUtility.executeSqlQuery(query);

            LoadGrid();
        }

        private void editTaskToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int taskId = JALRABEXConvert.ToInt32(this.grdTask.Rows[iRow].Cells["cTaskDate"].Tag);
            // ShowDialog blocks until the edit form closes, so the reload sees its changes.
            frmTaskEdit f = new frmTaskEdit(taskId);
            f.ShowDialog();

            LoadGrid();
        }

        private void goToLeadsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Lead id kept in the description cell's Tag by LoadGrid.
            string leadsId = this.grdTask.Rows[iRow].Cells["cTaskDescription"].Tag + "";
            JALRABEX.WinApp.Library.cUtility.openFormBase("Leads", leadsId, this);
        }

        private void frmTasks_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Hands the form's name to the main menu status on close, while Load cleared it with
            // an empty string.
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }
    }
}
