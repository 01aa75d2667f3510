/*
 * Sets one group id on each ReportTextBox in a list that can still be found in the panel, and on
 * undo gives each one back the id recorded when the command was built. Controls of any other exact
 * type are passed over. Execute and UnExecute use the same lookup, so a control no longer in the
 * panel is touched by neither.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Commandpattern for ReportController
    /// http://en.wikipedia.org/wiki/Command_pattern
    /// </summary>
    internal class GroupCommand : ICommand
    {
        private List<Control> l_ControlList;
        private Panel l_Panel;
        private int l_GroupId;
        /// <summary>
        /// Prior ids, keyed by control instance and filled only for ReportTextBox entries of the
        /// list.
        /// </summary>
        private Dictionary<Control, int> l_PreviousGroupIds = new Dictionary<Control, int>();

        public GroupCommand(List<Control> aControlList, Panel aPanel, int aGroupId)
        {
            l_ControlList = aControlList;
            l_Panel = aPanel;
            l_GroupId = aGroupId;
            // Recorded here, since the callers change GroupID themselves before any Execute.
            foreach (Control myControl in aControlList)
                if (myControl.GetType() == typeof(ReportTextBox)) l_PreviousGroupIds[myControl] = ((ReportTextBox)myControl).GroupID;
        }

        public void Execute()
        {
            foreach(Control myControl in l_ControlList)
            {
                // Find matches by Name and also searches nested child controls; an empty result
                // means the control is skipped.
                Control[] myControlList = l_Panel.Controls.Find(myControl.Name, true);

                if (myControlList.Length != 0)
                {
			        if (myControl.GetType() == typeof(ReportTextBox))
                    {

                        ((ReportTextBox)myControl).GroupID = l_GroupId;
                    }
                }
            }
        }

        public void UnExecute()
        {
            foreach (Control myControl in l_ControlList)
            {
                Control[] myControlList = l_Panel.Controls.Find(myControl.Name, true);

                if (myControlList.Length != 0)
                {
                    if (myControl.GetType() == typeof(ReportTextBox))
                    {

                        // A control with no recorded id falls back to 0.
                        int myPreviousGroupId;
                        ((ReportTextBox)myControl).GroupID = l_PreviousGroupIds.TryGetValue(myControl, out myPreviousGroupId) ? myPreviousGroupId : 0;
                    }
                }
            }
        }
    }
}
