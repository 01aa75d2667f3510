/*
 * Grows or shrinks a report control by a size delta and shifts it by a location delta on Execute,
 * and subtracts both on UnExecute. Keeping both deltas lets a resize pair a change in width or
 * height with a shift of position; for example, size delta (5, 0) with location delta (-5, 0)
 * makes a box 5 wider and moves its Left 5 back. For ReportLine the size delta goes to EndPoint's
 * Horizontal and Vertical instead of a Size. Other control types are left unchanged.
 */
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Commandpattern for ReportController
    /// http://en.wikipedia.org/wiki/Command_pattern
    /// </summary>
    internal class ResizeCommand : ICommand
    {
        /// <summary>
        /// Offset added to the Left and Top of Location.
        /// </summary>
        private LocationClass l_ChangeLocation;
        /// <summary>
        /// Amount added to Width and Height, or to EndPoint for lines.
        /// </summary>
        private SizeClass l_ChangeSize;
        private Control l_Control;

        public ResizeCommand(LocationClass aChangeLocation, SizeClass aChangeSize, Control aControl)
        {
            l_ChangeLocation = aChangeLocation;
            l_ChangeSize = aChangeSize;
            l_Control = aControl;
        }

        public void Execute()
        {
            // Exact type comparison, so subclasses match no branch.
            if (l_Control.GetType() == typeof(ReportTextBox))
            {
                ReportTextBox mytextbox = (ReportTextBox)l_Control;
                // Example: Size (40, 10) and Location (20, 30) with size delta (5, 0) and location
                // delta (-5, 0) become Size (45, 10) and Location (15, 30); UnExecute returns them
                // to the start.
                mytextbox.Size = new SizeClass(mytextbox.Size.Width + l_ChangeSize.Width, mytextbox.Size.Height + l_ChangeSize.Height);
                mytextbox.Location = new LocationClass(mytextbox.Location.Left + l_ChangeLocation.Left, mytextbox.Location.Top + l_ChangeLocation.Top);
            }
            else if (l_Control.GetType() == typeof(ReportLabel))
            {
                ReportLabel mylabel = (ReportLabel)l_Control;
                mylabel.Size = new SizeClass(mylabel.Size.Width + l_ChangeSize.Width, mylabel.Size.Height + l_ChangeSize.Height);
                mylabel.Location = new LocationClass(mylabel.Location.Left + l_ChangeLocation.Left, mylabel.Location.Top + l_ChangeLocation.Top);
            }
            else if (l_Control.GetType() == typeof(ReportImage))
            {
                ReportImage myimage = (ReportImage)l_Control;
                myimage.Size = new SizeClass(myimage.Size.Width + l_ChangeSize.Width, myimage.Size.Height + l_ChangeSize.Height);
                myimage.Location = new LocationClass(myimage.Location.Left + l_ChangeLocation.Left, myimage.Location.Top + l_ChangeLocation.Top);
            }
            else if (l_Control.GetType() == typeof(ReportLine))
            {
                ReportLine myline = (ReportLine)l_Control;
                // For a line the size delta moves EndPoint, with Width applied to Horizontal and
                // Height to Vertical.
                myline.EndPoint = new EndPointClass(myline.EndPoint.Horizontal + l_ChangeSize.Width, myline.EndPoint.Vertical + l_ChangeSize.Height);
                myline.Location = new LocationClass(myline.Location.Left + l_ChangeLocation.Left, myline.Location.Top + l_ChangeLocation.Top);
            }
        }

        /// <summary>
        /// Undo subtracts both deltas from the current values in the same order, size before
        /// location.
        /// </summary>
        public void UnExecute()
        {
            if (l_Control.GetType() == typeof(ReportTextBox))
            {
                ReportTextBox mytextbox = (ReportTextBox)l_Control;
                mytextbox.Size = new SizeClass(mytextbox.Size.Width - l_ChangeSize.Width, mytextbox.Size.Height - l_ChangeSize.Height);
                mytextbox.Location = new LocationClass(mytextbox.Location.Left - l_ChangeLocation.Left, mytextbox.Location.Top - l_ChangeLocation.Top);
            }
            else if (l_Control.GetType() == typeof(ReportLabel))
            {
                ReportLabel mylabel = (ReportLabel)l_Control;
                mylabel.Size = new SizeClass(mylabel.Size.Width - l_ChangeSize.Width, mylabel.Size.Height - l_ChangeSize.Height);
                mylabel.Location = new LocationClass(mylabel.Location.Left - l_ChangeLocation.Left, mylabel.Location.Top - l_ChangeLocation.Top);
            }
            else if (l_Control.GetType() == typeof(ReportImage))
            {
                ReportImage myimage = (ReportImage)l_Control;
                myimage.Size = new SizeClass(myimage.Size.Width - l_ChangeSize.Width, myimage.Size.Height - l_ChangeSize.Height);
                myimage.Location = new LocationClass(myimage.Location.Left - l_ChangeLocation.Left, myimage.Location.Top - l_ChangeLocation.Top);
            }
            else if (l_Control.GetType() == typeof(ReportLine))
            {
                ReportLine myline = (ReportLine)l_Control;
                myline.EndPoint = new EndPointClass(myline.EndPoint.Horizontal - l_ChangeSize.Width, myline.EndPoint.Vertical - l_ChangeSize.Height);
                myline.Location = new LocationClass(myline.Location.Left - l_ChangeLocation.Left, myline.Location.Top - l_ChangeLocation.Top);
            }
        }
    }
}
