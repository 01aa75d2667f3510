using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;

namespace JALRABEX.Utility
{
    public class ReportPanel:Panel
    {
        public ReportPanel()
        {

        }

        /// <summary>
        /// The current scroll position is kept so that focusing a child control does not make the
        /// panel jump.
        /// </summary>
        protected override Point ScrollToControl(Control activeControl)
        {
            // Returning the current location prevents the panel from
            // scrolling to the active control when the panel loses and regains focus 
            return this.DisplayRectangle.Location;
        }
    }


}
