/*
 * Adds a control to a panel on Execute and removes it on UnExecute, the reverse of DeleteCommand.
 */
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Commandpattern for ReportController
    /// http://en.wikipedia.org/wiki/Command_pattern
    /// </summary>
    internal class InsertCommand : ICommand
    {
        private Control l_Control;
        private Panel l_Panel;

        public InsertCommand(Control aControl, Panel aPanel)
        {
            l_Control = aControl;
            l_Panel = aPanel;
        }

        public void Execute()
        {
            // The Contains check lets Execute run again on redo without adding the control twice.
            if (!l_Panel.Controls.Contains(l_Control))
            {
                    l_Panel.Controls.Add(l_Control);
            }
        }

        public void UnExecute()
        {
            l_Panel.Controls.Remove(l_Control);
        }
    }
}
