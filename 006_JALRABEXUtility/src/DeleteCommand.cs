/*
 * Removes one control from a panel's Controls on Execute and adds the same instance back on
 * UnExecute, so a deletion can be undone.
 */
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Commandpattern for ReportController
    /// http://en.wikipedia.org/wiki/Command_pattern
    /// </summary>
    internal class DeleteCommand : ICommand
    {
        private Control l_Control;
        private Panel l_Panel;

        public DeleteCommand(Control aControl, Panel aPanel)
        {
            l_Control = aControl;
            l_Panel = aPanel;
        }

        public void Execute()
        {
            l_Panel.Controls.Remove(l_Control);
        }

        public void UnExecute()
        {
            // Add appends at the end of the collection, not at the control's former index.
            l_Panel.Controls.Add(l_Control);
        }
    }
}
