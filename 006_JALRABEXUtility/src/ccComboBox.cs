/*
 * Adds several behaviours to ComboBox: a display mode read from a per-control settings table,
 * shadowed Visible and Enabled that are combined with that mode, and text clean-up on validation.
 * It also sizes the drop-down width from item text and raises a selection-change event when an
 * editable list closes on a different item. Visible and Enabled only remember the requested value
 * and call setDisplayControlType, which is the one place that writes base.Visible and
 * base.Enabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace JALRABEX.Utility
{
    public class ccComboBox : ComboBox, IFdisplayccControl 
    {
        /// <summary>
        /// Selected index when the list opened, compared when it closes.
        /// </summary>
        private int idx;

        private DisplayccControlType displayccControlType = DisplayccControlType.Normal;
        private bool displayccControlVisible = true;
        private bool displayccControlEnable = true;

        /// <summary>
        /// When true, auto-complete is switched off while the list is open and set back to
        /// SuggestAppend on close.
        /// </summary>
        public bool isAllowAutoComplete= true;

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        public ccComboBox() 
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // Call the OnPaint method of the base class.
            base.OnPaint(pe);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            //customise this combobox to validate values
            base.OnValidating(e);
            // Blank or whitespace-only text clears the selection, and the change is announced by
            // calling OnSelectedIndexChanged directly.
            if (this.Text.Trim() == string.Empty)
            {
                this.SelectedIndex = -1;
                OnSelectedIndexChanged(new EventArgs());
            }

            // With no selection, any typed text is discarded. Otherwise the text is rewritten from
            // JALRABEXCombobox.GetSelectedText, and a blank result also clears the selection.
            if (this.SelectedIndex == -1) this.Text = string.Empty;
            else
            {
                this.Text = JALRABEXCombobox.GetSelectedText(this);
                if (this.Text.Trim() == string.Empty)
                {
                    this.SelectedIndex = -1;
                    OnSelectedIndexChanged(new EventArgs());
                }
            }
        }

        /// <summary>
        /// Declared with new, so only code holding a ccComboBox reference reaches this setter;
        /// through a Control or ComboBox reference the base property is set directly and the
        /// display mode is bypassed.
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
            string stype= "";
            // Only the first row whose sCtrlName equals this control's Name counts, and appending
            // "" turns a null or DBNull cell into text. With no match, stype stays empty and the
            // mode becomes Normal.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (dr["sCtrlName"] + "" == this.Name)
                {
                    stype= dr["sCtrlType"] + "";
                    break;
                }
            }

            // Matching is case-insensitive, so "ReadOnly" or "hide" work, and any other value
            // gives Normal.
            switch (stype.ToUpper())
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
            // Disable and ReadOnly have the same effect here: the control is disabled and keeps
            // the last requested visibility. Hide forces it hidden but leaves Enabled as it was.
            // Normal restores both remembered values, so a control hidden by mode and later set
            // back to Normal reappears only if Visible was last set true.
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
                base.Enabled = false;
                base.Visible = displayccControlVisible;
            }
            else
            {
                base.Enabled = displayccControlEnable;
                base.Visible = displayccControlVisible;
            }
        }

        public void refreshDropDownWidth()
        {
            // The control's own width is the smallest possible result.
            int width = this.Width;

            System.Drawing.Graphics MyGraphics = CreateGraphics();
            Font font = this.Font;
            int iWidthAtEachLoop;
            foreach (object o in this.Items)
            {
                iWidthAtEachLoop = 0;
                // Only these three item types are measured, and other items count as zero width.
                // Each width gets 25 pixels of padding and is truncated to int; for example, text
                // measuring 150.6 gives 175, which replaces a control width of 120.
                if (o is JALRABEXListItemString)
                    iWidthAtEachLoop = (int)MyGraphics.MeasureString(((JALRABEXListItemString)o).Text, font).Width + 25;
                else if (o is JALRABEXListItem)
                    iWidthAtEachLoop = (int)MyGraphics.MeasureString(((JALRABEXListItem)o).Text, font).Width + 25;
                else if (o is string)
                    iWidthAtEachLoop = (int)MyGraphics.MeasureString(((string)o), font).Width + 25;
                if (iWidthAtEachLoop > width)
                    width = iWidthAtEachLoop;
            }

            this.DropDownWidth= width;
        }

        public void resizeDropDownWidth(string sText)
        {
            System.Drawing.Graphics MyGraphics = CreateGraphics();
            Font font = this.Font;

            // Text measuring 1200 pixels gives 1225, capped to 1000, so on a control 300 wide the
            // drop-down becomes 1000. Text measuring 100 gives 125, and the drop-down stays at the
            // control width.
            int iWidth = (int)MyGraphics.MeasureString(sText, font).Width + 25;

            //limit the dropdownwidth to 1000, else dropdown will close on mouseleave
            if (iWidth > 1000) iWidth = 1000;

            if (iWidth > this.Width)
                this.DropDownWidth = iWidth;
            else
                this.DropDownWidth = this.Width;
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);

            // Only the editable DropDown style is handled; DropDownList and Simple keep the base
            // behaviour.
            if (this.DropDownStyle == ComboBoxStyle.DropDown)
            {
                if (isAllowAutoComplete) this.AutoCompleteMode = AutoCompleteMode.None;
                idx = this.SelectedIndex;
            }
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);

            if (this.DropDownStyle == ComboBoxStyle.DropDown)
            {
                if (isAllowAutoComplete) this.AutoCompleteMode = AutoCompleteMode.SuggestAppend;

                // Raises the selection event when the index on closing differs from the one
                // recorded on opening.
                if (idx != this.SelectedIndex) this.OnSelectedIndexChanged(new EventArgs());
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
