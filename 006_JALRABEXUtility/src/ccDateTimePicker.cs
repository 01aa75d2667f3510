using System.Data;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    /// <summary>
    /// ccDateTimePicker.cs
    /// Component Name: ccDateTimePicker
    /// Description: DateTimePicker class to support custom yyyy-MM-dd format.
    /// </summary>
    public partial class ccDateTimePicker : DateTimePicker, IFdisplayccControl
    {
        //fields used to set DDA Display behaviour
        private DisplayccControlType displayccControlType = DisplayccControlType.Normal;
        private bool displayccControlVisible = true;
        private bool displayccControlEnable = true;

        /// <summary>
        /// Validating runs when focus leaves, so an out-of-range date keeps focus in the picker
        /// until corrected.
        /// </summary>
        public ccDateTimePicker()
        {
            InitializeComponent();
            this.Validating += new System.ComponentModel.CancelEventHandler(ccDateTimePicker_Validating);
        }

        /// <summary>
        /// 50 * 365.25 allows 18262.5 days, so up to 18262 days either side of today passes and
        /// 18263 fails.
        /// </summary>
        private void ccDateTimePicker_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //If over 50 years from current time, prompt out invalid message
            if (System.Math.Abs((Value - System.DateTime.Today).Days) > (50 * 365.25)) 
            {
                MessageBox.Show("Please input a valid Date! (Within 50 years from today)");
                e.Cancel = true;
                // The value is reset to today after the message while e.Cancel still keeps focus
                // here.
                Value = System.DateTime.Today;
            }
        }

        /// <summary>
        /// Always returns the selected date as yyyy-MM-dd, whatever Format or CustomFormat shows;
        /// setting reads the text as a date.
        /// </summary>
        public new string Text
        {
            get
            {
                return Value.ToString("yyyy-MM-dd");
            }
            set
            {
                // As DateTimePicker.Text does on .NET: the text is read as a date in the current
                // culture (Mono's picker would parse it only in the display format).
                if (string.IsNullOrEmpty(value)) base.Text = value;
                else Value = System.DateTime.Parse(value, System.Globalization.CultureInfo.CurrentCulture);
            }
        }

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

        /// <summary>
        /// Unlike ccTextBox, this returns base.Enabled, which reads false under the ReadOnly and
        /// Disable modes.
        /// </summary>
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
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (System.Convert.ToString(dr["sCtrlName"]) == this.Name)
                {
                    sDisplayMode = System.Convert.ToString(dr["sCtrlType"]);
                    break;
                }
            }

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
                base.Visible = false;
            }
            else if (displayccControlType == DisplayccControlType.ReadOnly)
            {
                // DateTimePicker has no ReadOnly property, so ReadOnly is shown as disabled; a
                // later Enabled set does not undo it while the mode stays ReadOnly.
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
