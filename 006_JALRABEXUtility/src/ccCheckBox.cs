/*
 * A CheckBox whose shown and enabled state follow a display mode looked up by the control's Name
 * in a DataSet. Setting Visible or Enabled only records the caller's wish in a field and
 * re-applies the current mode. Disable, ReadOnly and Hide therefore override those wishes, while
 * Normal passes them through. InitialiseControl chooses the mode; later property sets keep that
 * mode.
 */
using System.Data;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    /// <summary>
    /// ccCheckBox.cs
    /// Component Name: ccCheckBox
    /// Description: custom System.Windows.Form.CheckBox control
    /// </summary>
    public partial class ccCheckBox : CheckBox, IFdisplayccControl
    {
        //fields used to set DDA Display behaviour
        private DisplayccControlType displayccControlType = DisplayccControlType.Normal;
        /// <summary>
        /// Caller-requested values, kept apart from base.Visible and base.Enabled so they can be
        /// restored when the mode returns to Normal.
        /// </summary>
        private bool displayccControlVisible = true;
        private bool displayccControlEnable = true;

        public ccCheckBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The getter reports the actual state, so under Hide it reads false even right after
        /// Visible = true is set.
        /// </summary>
        public new bool Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                displayccControlVisible = value;
                setDisplayControlType(displayccControlType);
            }
        }

        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                displayccControlEnable = value;
                setDisplayControlType(displayccControlType);
            }
        }

        public void InitialiseControl(DataSet ds)
        {
            string sDisplayMode = "";
            // Only the first table is searched, and the first row whose sCtrlName equals Name
            // wins; with no match the mode string stays empty and falls to Normal.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (System.Convert.ToString(dr["sCtrlName"]) == this.Name)
                {
                    sDisplayMode = System.Convert.ToString(dr["sCtrlType"]);
                    break;
                }
            }

            // ToUpper makes the match case-insensitive, so "Hide" and "HIDE" pick the same mode;
            // any other value means Normal.
            switch (sDisplayMode.ToUpper())
            {
                case "READONLY":
                    setDisplayControlType(DisplayccControlType.ReadOnly);
                    break;
                case "DISABLE":
                    setDisplayControlType(DisplayccControlType.Disable);
                    break;
                case "HIDE":
                    setDisplayControlType(DisplayccControlType.Hide);
                    break;
                default:
                    setDisplayControlType(DisplayccControlType.Normal);
                    break;
            }


        }

        public void setDisplayControlType(DisplayccControlType displayControlType)
        {
            displayccControlType = displayControlType;
            if (displayccControlType == DisplayccControlType.Disable)
            {
                base.Enabled = false;
                base.Visible = displayccControlVisible;
            }
            else if (displayccControlType == DisplayccControlType.Hide)
            {
                // Hide leaves base.Enabled as it was before.
                base.Visible = false;
            }
            else if (displayccControlType == DisplayccControlType.ReadOnly)
            {
                base.Enabled = false;  //way-around, using Enable for ReadOnly
                base.Visible = displayccControlVisible;
            }
            else
            {
                base.Enabled = displayccControlEnable;
                base.Visible = displayccControlVisible;
            }
        }
    }
}
