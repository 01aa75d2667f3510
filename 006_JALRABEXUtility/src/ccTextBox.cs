/*
 * A TextBox that filters input by a chosen character class, shows a grey italic watermark when
 * empty, and lets a display mode from a DataSet override its Visible, Enabled and ReadOnly
 * settings. Characters are checked twice: OnKeyPress blocks bad keystrokes, and OnTextChanged
 * strips bad characters from text that arrives any other way, such as pasting or code setting
 * Text. The watermark is real text in the box, tracked by isWaterMark so that Text reads empty
 * while it shows. initilise must be called after WaterMarkText is set, and focus events swap the
 * watermark in and out.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using System.Drawing;

namespace JALRABEX.Utility
{
    /// <summary>
    /// ccTextBox.cs
    /// Component Name: ccTextBox
    /// Description: Textbox class to add extra functionality.
    /// </summary>
    public partial class ccTextBox : TextBox, IFdisplayccControl
    {
		/// <summary>
		/// Colour restored on focus entry when the watermark is removed; initilise sets it to the
		/// system window-text colour, overwriting any value assigned earlier.
		/// </summary>
		private Color cTextForeColor;

		/// <summary>
		/// Input classes checked by isValidCharacter: Normal takes anything; Number takes digits;
		/// Numeric also takes . - ( ) and comma; Code and IAF take ASCII letters, digits and each
		/// its own symbol set. All but Normal also take control characters so Backspace works.
		/// </summary>
		public enum TextBoxTypeEnum
        {
            Normal = 0,
            Number = 1,
            Numeric = 2,                 // number , + , -, .
            Code = 3,
            IAF = 4
        }

        public TextBoxTypeEnum TextBoxType
        {
            get { return enumTextBoxType; }
            set { enumTextBoxType = value; }
        }

        //fields used to set DDA Display behaviour
        private DisplayccControlType displayccControlType = DisplayccControlType.Normal;
        private bool displayccControlVisible = true;
        private bool displayccControlEnable = true;
        /// <summary>
        /// Caller-requested ReadOnly; applied only in Normal mode, since ReadOnly mode forces true
        /// and Disable and Hide leave base.ReadOnly untouched.
        /// </summary>
        private bool displayccControlReadOnly = false;

        //enum type constraint
        private ccTextBox.TextBoxTypeEnum enumTextBoxType = ccTextBox.TextBoxTypeEnum.Normal; //Default

        //fields used for Watermark feature
        private string sWaterMarkText = "";
        private Color cWaterMarkForeColor = Color.LightGray;
        private bool isWaterMark = false;

        public ccTextBox()
        {
            InitializeComponent();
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

        public new bool Enabled
        {
            get
            {
                // Unlike Visible and ReadOnly, the getter returns the requested value, so under
                // Disable mode it can read true while the box is disabled.
                return displayccControlEnable;
            }
            set
            {
                displayccControlEnable = value;
                setDisplayControlType(displayccControlType);
            }
        }

        public new bool ReadOnly
        {
            get
            {
                return base.ReadOnly;
            }
            set
            {
                displayccControlReadOnly = value;
                setDisplayControlType(displayccControlType);
            }
        }

        public void InitialiseControl(DataSet ds)
        {
            string sDisplayMode = "";
            // The first matching row in the first table decides; no match or an unknown sCtrlType
            // gives Normal.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (Convert.ToString(dr["sCtrlName"]) == this.Name)
                {
                    sDisplayMode = Convert.ToString(dr["sCtrlType"]);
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
                // ReadOnly mode keeps the box enabled so its text can still be selected and
                // copied; only editing is blocked.
                base.Enabled = displayccControlEnable;
                base.Visible = displayccControlVisible;
                base.ReadOnly = true;
            }
            else
            {
                base.Enabled = displayccControlEnable;
                base.Visible = displayccControlVisible;
                base.ReadOnly = displayccControlReadOnly;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Runs after base.OnKeyPress, so this decision replaces any Handled value set by
            // KeyPress handlers; Handled = true drops the keystroke.
            if (isValidCharacter(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            int iCursor;
            // Catches text that bypassed OnKeyPress, such as pasted or assigned text, including
            // the watermark itself, so a watermark with letters would be stripped in Number mode.
            base.Text = removeDisallowedCharacter(base.Text, out iCursor);
            // The shift can go below zero when characters after a caret near the start are
            // removed, e.g. in Code mode "a%%" with the caret at 1 gives -1, clamped to 0.
            if (iCursor < 0) iCursor = 0;
            // Setting base.Text moves the caret, so it is put back at the position computed before
            // the filter ran, shifted left for removed characters.
            this.SelectionStart = iCursor;

            base.OnTextChanged(e);
        }

        private string removeDisallowedCharacter(string sText, out int iCursor)
        {
            string sOutput = "";
            // Starts from the current caret and subtracts one for every removed character,
            // wherever it sits in the text; e.g. in Code mode "ab%c" with the caret at 4 gives
            // "abc" and caret 3.
            iCursor = this.SelectionStart;

            foreach (char c in sText.ToCharArray())
            {
                if (isValidCharacter(c)) sOutput += c;
                else iCursor = iCursor - 1;
            }

            //Show tooltip when special characters have been removed from a code
            if (sOutput.Length != sText.Length && this.enumTextBoxType == ccTextBox.TextBoxTypeEnum.Code)
            {
                // The tooltip opens at the box's right edge for five seconds, and a new ToolTip is
                // created on each filtering pass that removes something.
                double horizontalOffset = this.Width;
                int verticalOffset = 0;
                System.Windows.Forms.ToolTip obj = new System.Windows.Forms.ToolTip();
                int displayTime = 5000; //ms
                String strText = "Code cannot contain special character" + Environment.NewLine + "Special character will be ommitted";

                //display action message
                //set the ToolTip text
                obj.Show(strText, this, (int)horizontalOffset, verticalOffset, displayTime);
            }
            return sOutput;
        }

        private bool isValidCharacter(char c)
        {
            bool bIsValidChar = false;

            switch (enumTextBoxType)
            {
                case ccTextBox.TextBoxTypeEnum.Number:
                    if ((char.IsDigit(c)) || (char.IsControl(c))) bIsValidChar = true;
                    break;
                case ccTextBox.TextBoxTypeEnum.Numeric:
                    if ((char.IsDigit(c)) || (char.IsControl(c)) || (c.Equals('.')) || (c.Equals('-')) || (c.Equals('(')) || (c.Equals(')')) || (c.Equals(','))) bIsValidChar = true;
                    break;
                // Letters are tested by ASCII range rather than char.IsLetter, so accented letters
                // are rejected, while char.IsDigit also accepts non-ASCII Unicode digits.
                case ccTextBox.TextBoxTypeEnum.Code:
                    string sSpecialCharacters = "`~@$^&()-_=+{}|:;,<>./ ";
                    //validate if English upper, lower, number and special characters in allowedCharacters
                    if ((c >= 'a' && c <= 'z') ||
                        (c >= 'A' && c <= 'Z') ||
                        (char.IsDigit(c)) ||
                        (sSpecialCharacters.Contains(c)))
                        bIsValidChar = true;
                    else if (char.IsControl(c)) bIsValidChar = true; //for Back and Delete
                    break;
                case ccTextBox.TextBoxTypeEnum.IAF:
                    string sIAFEsc = "‘@#()-,./&+_ \\";
                    //validate if English upper, lower, number and special characters in allowedCharacters
                    if ((c >= 'a' && c <= 'z') ||
                        (c >= 'A' && c <= 'Z') ||
                        (char.IsDigit(c)) ||
                        (sIAFEsc.Contains(c)))
                        bIsValidChar = true;
                    else if (char.IsControl(c)) bIsValidChar = true; //for Back and Delete
                    break;
                default:
                    // Normal, and any unlisted value, accepts every character.
                    bIsValidChar = true;
                    break;
            }
            return bIsValidChar;
        }

        //Return empty string if is WaterMark.
        public new string Text
        {
            get
            {
                // While the watermark shows, callers see an empty string; otherwise surrounding
                // spaces are trimmed, so whitespace-only input reads as empty.
                if (isWaterMark) return "";
                else return base.Text.Trim();
            }
            set
            {
                // A null value throws, since Trim is called on it; the trimmed text then goes
                // through the filter in OnTextChanged.
                base.Text = value.Trim();
            }
        }

        public string WaterMarkText
        {
            get
            {
                return sWaterMarkText;
            }
            set
            {
                sWaterMarkText = value;
            }
        }

        public Color WaterMarkForeColor
        {
            get
            {
                return cWaterMarkForeColor;
            }
            set
            {
                cWaterMarkForeColor = value;
            }
        }

        public Color TextForeColor
        {
            get
            {
                return cTextForeColor;
            }
            set
            {
                cTextForeColor = value;
            }
        }
        public void initilise()
        {
            TextForeColor = System.Drawing.SystemColors.WindowText;

            // An empty WaterMarkText turns the feature off here and in OnEnter and OnLeave.
            if (sWaterMarkText != "")
            {
                isWaterMark = true;
                Text = sWaterMarkText;
                this.ForeColor = WaterMarkForeColor;
                // A new Font is built from the current one with only the style changed, so family
                // and size are kept.
                this.Font = new Font(this.Font, FontStyle.Italic);
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (sWaterMarkText != "")
            {
                // Only clears the box if the watermark is showing, so text the user typed survives
                // re-entering.
                if (isWaterMark)
                {
                    isWaterMark = false;
                    Text = "";
                    this.ForeColor = TextForeColor;
                    this.Font = new Font(this.Font, FontStyle.Regular);
                }
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (sWaterMarkText != "")
            {
                // Text is trimmed, so a box holding only spaces also gets the watermark back,
                // replacing those spaces.
                if (Text == "")
                {
                    isWaterMark = true;
                    Text = sWaterMarkText;
                    this.ForeColor = WaterMarkForeColor;
                    this.Font = new Font(this.Font, FontStyle.Italic);
                }
            }
        }

    }
}
