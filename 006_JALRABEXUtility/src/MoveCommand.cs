/*
 * Shifts a report control by a stored offset on Execute and back by the same offset on UnExecute.
 * The offset is a delta rather than a target position, so each call builds a new LocationClass
 * from the control's current Left and Top. Only ReportTextBox, ReportLabel, ReportImage and
 * ReportLine are handled, compared by exact type; any other control is left unchanged.
 */
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Commandpattern for ReportController
    /// http://en.wikipedia.org/wiki/Command_pattern
    /// </summary>
    internal class MoveCommand : ICommand
    {
        /// <summary>
        /// Offset to add, not an absolute location. Example: Location (10, 20) with offset (5, -3)
        /// becomes (15, 17) on Execute and (10, 20) again on UnExecute.
        /// </summary>
        private LocationClass l_ChangeLocation;
        private Control l_Control;
        public MoveCommand(LocationClass aLocation, Control aControl)
        {
            l_ChangeLocation = aLocation;
            l_Control = aControl;
        }

        public void Execute()
        {
            // GetType equality excludes subclasses of these types, which fall through every
            // branch.
            if (l_Control.GetType() == typeof(ReportTextBox))
            {
                ReportTextBox mytextbox = (ReportTextBox)l_Control;
                // Assigning a new LocationClass goes through the Location setter rather than
                // editing the current location object.
                mytextbox.Location = new LocationClass(mytextbox.Location.Left + l_ChangeLocation.Left, mytextbox.Location.Top + l_ChangeLocation.Top);
            }
            else if (l_Control.GetType() == typeof(ReportLabel))
            {
                ReportLabel mylabel = (ReportLabel)l_Control;
                mylabel.Location = new LocationClass(mylabel.Location.Left + l_ChangeLocation.Left, mylabel.Location.Top + l_ChangeLocation.Top);
            }
            else if (l_Control.GetType() == typeof(ReportImage))
            {
                ReportImage myimage = (ReportImage)l_Control;
                myimage.Location = new LocationClass(myimage.Location.Left + l_ChangeLocation.Left, myimage.Location.Top + l_ChangeLocation.Top);
            }
            else if (l_Control.GetType() == typeof(ReportLine))
            {
                ReportLine myline = (ReportLine)l_Control;
                myline.Location = new LocationClass(myline.Location.Left + l_ChangeLocation.Left, myline.Location.Top + l_ChangeLocation.Top);
            }
        }

        /// <summary>
        /// Undo subtracts the offset from wherever the control is now, reversing just this move.
        /// </summary>
        public void UnExecute()
        {
            if (l_Control.GetType() == typeof(ReportTextBox))
            {
                ReportTextBox mytextbox = (ReportTextBox)l_Control;
                mytextbox.Location = new LocationClass(mytextbox.Location.Left - l_ChangeLocation.Left, mytextbox.Location.Top - l_ChangeLocation.Top);
            }
            else if (l_Control.GetType() == typeof(ReportLabel))
            {
                ReportLabel mylabel = (ReportLabel)l_Control;
                mylabel.Location = new LocationClass(mylabel.Location.Left - l_ChangeLocation.Left, mylabel.Location.Top - l_ChangeLocation.Top);
            }
            else if (l_Control.GetType() == typeof(ReportImage))
            {
                ReportImage myimage = (ReportImage)l_Control;
                myimage.Location = new LocationClass(myimage.Location.Left - l_ChangeLocation.Left, myimage.Location.Top - l_ChangeLocation.Top);
            }
            else if (l_Control.GetType() == typeof(ReportLine))
            {
                ReportLine myline = (ReportLine)l_Control;
                myline.Location = new LocationClass(myline.Location.Left - l_ChangeLocation.Left, myline.Location.Top - l_ChangeLocation.Top);
            }
        }
    }
}
