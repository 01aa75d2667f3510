/*
 * Provides a report label: a ReportTextBox with different constructor defaults (a control-coloured
 * background and dark blue text), plus two ways to copy its settings. Clone builds a new label,
 * and UpdateAttributes overwrites an existing one. Both walk the same list of properties, copying
 * each nested member (location, size, borders, font, padding) into the target's existing objects.
 * A property added to one method therefore has to be added to the other to keep clones and updates
 * in step.
 */
using System.ComponentModel;
using System.Windows.Forms;



namespace JALRABEX.Utility
{
    public class ReportLabel : ReportTextBox
    {
        /// <summary>
        /// Designer container created in InitializeComponent and released in Dispose.
        /// </summary>
        private IContainer components = null;


        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then lets the base class
        /// do its own cleanup.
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

        public ReportLabel()
        {
            InitializeComponent();
            // These two assignments are all that set a label apart from a ReportTextBox at
            // construction. Clone and UpdateAttributes later overwrite Color with the source's
            // value.
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Color = System.Drawing.Color.DarkBlue; 
        }

        /// <summary>
        /// The new label starts from constructor defaults, so any setting this list leaves out
        /// keeps the default rather than the source's value.
        /// </summary>
        public ReportLabel Clone()
        {
            ReportLabel lReportLabel = new ReportLabel();
            lReportLabel.Name = this.Name;
            lReportLabel.Text = this.Text;
            lReportLabel.Multiline = this.Multiline;
            // Members are copied one by one into the objects the new label already holds, rather
            // than assigning the source's objects, so this method never makes the two labels share
            // a Location, Size, border, font or padding object.
            lReportLabel.Location.Top = this.Location.Top;
            lReportLabel.Location.Left = this.Location.Left;
            lReportLabel.Size.Width = this.Size.Width;
            lReportLabel.Size.Height = this.Size.Height;

            lReportLabel.BorderStyle.Default = this.BorderStyle.Default;
            lReportLabel.BorderStyle.Left = this.BorderStyle.Left;
            lReportLabel.BorderStyle.Right = this.BorderStyle.Right;
            lReportLabel.BorderStyle.Top = this.BorderStyle.Top;
            lReportLabel.BorderStyle.Bottom = this.BorderStyle.Bottom;

            lReportLabel.BorderWidth.Default = this.BorderWidth.Default;
            lReportLabel.BorderWidth.Left = this.BorderWidth.Left;
            lReportLabel.BorderWidth.Right = this.BorderWidth.Right;
            lReportLabel.BorderWidth.Top = this.BorderWidth.Top;
            lReportLabel.BorderWidth.Bottom = this.BorderWidth.Bottom;

            lReportLabel.BorderColor.Default = this.BorderColor.Default;
            lReportLabel.BorderColor.Left = this.BorderColor.Left;
            lReportLabel.BorderColor.Right = this.BorderColor.Right;
            lReportLabel.BorderColor.Top = this.BorderColor.Top;
            lReportLabel.BorderColor.Bottom = this.BorderColor.Bottom;

            // Color is copied here as well, matching UpdateAttributes.
            lReportLabel.Font.FontFamily = this.Font.FontFamily;
            lReportLabel.Font.FontSize = this.Font.FontSize;
            lReportLabel.Font.FontStyle = this.Font.FontStyle;
            lReportLabel.Font.FontWeight = this.Font.FontWeight;
            lReportLabel.Color = this.Color;
            lReportLabel.FontHeight = this.FontHeight;
            lReportLabel.Font.TextDecoration = this.Font.TextDecoration;

            lReportLabel.Padding.Left = this.Padding.Left;
            lReportLabel.Padding.Right = this.Padding.Right;
            lReportLabel.Padding.Top = this.Padding.Top;
            lReportLabel.Padding.Bottom = this.Padding.Bottom;

            // Alignment, z-order, page, group and scale settings are copied as whole values after
            // the position, size and style members.
            lReportLabel.VerticalAlign = this.VerticalAlign;
            lReportLabel.TextAlign = this.TextAlign;
            lReportLabel.ZIndex = this.ZIndex;
            lReportLabel.ShowOnGst = this.ShowOnGst;
            lReportLabel.PrintOnPage = this.PrintOnPage;
            lReportLabel.LocalGstItem = this.LocalGstItem;
            lReportLabel.BorderGraphic = this.BorderGraphic;
            lReportLabel.GroupID = this.GroupID;
            // RatioFactor is copied last, after position and size are already in place.
            lReportLabel.RatioFactor = this.RatioFactor;

            return lReportLabel;
        }

        /// <summary>
        /// Copies every setting from the given label onto this one in place, the same fields as
        /// Clone, keeping this object's own sub-objects.
        /// </summary>
        public void UpdateAttributes(ReportLabel aReportTextBox)
        {
            // Name is copied too, so after the call this label carries the source's name.
            this.Name = aReportTextBox.Name ;
            this.Text = aReportTextBox.Text ;
            this.Multiline = aReportTextBox.Multiline ;
            // Nested values are written into this label's existing objects, the same way Clone
            // fills its new instance.
            this.Location.Top = aReportTextBox.Location.Top ;
            this.Location.Left = aReportTextBox.Location.Left ;
            this.Size.Width = aReportTextBox.Size.Width ;
            this.Size.Height = aReportTextBox.Size.Height ;

            this.BorderStyle.Default = aReportTextBox.BorderStyle.Default ;
            this.BorderStyle.Left = aReportTextBox.BorderStyle.Left ;
            this.BorderStyle.Right = aReportTextBox.BorderStyle.Right ;
            this.BorderStyle.Top = aReportTextBox.BorderStyle.Top ;
            this.BorderStyle.Bottom = aReportTextBox.BorderStyle.Bottom ;

            this.BorderWidth.Default = aReportTextBox.BorderWidth.Default ;
            this.BorderWidth.Left = aReportTextBox.BorderWidth.Left ;
            this.BorderWidth.Right = aReportTextBox.BorderWidth.Right ;
            this.BorderWidth.Top = aReportTextBox.BorderWidth.Top ;
            this.BorderWidth.Bottom = aReportTextBox.BorderWidth.Bottom ;

            this.BorderColor.Default = aReportTextBox.BorderColor.Default ;
            this.BorderColor.Left = aReportTextBox.BorderColor.Left ;
            this.BorderColor.Right = aReportTextBox.BorderColor.Right ;
            this.BorderColor.Top = aReportTextBox.BorderColor.Top ;
            this.BorderColor.Bottom = aReportTextBox.BorderColor.Bottom  ;

            this.Font.FontFamily = aReportTextBox.Font.FontFamily ;
            this.Font.FontSize = aReportTextBox.Font.FontSize ;
            this.Font.FontStyle = aReportTextBox.Font.FontStyle ;
            this.Font.FontWeight = aReportTextBox.Font.FontWeight ;
            this.Color = aReportTextBox.Color ;
            this.FontHeight = aReportTextBox.FontHeight ;
            this.Font.TextDecoration = aReportTextBox.Font.TextDecoration ;

            this.Padding.Left = aReportTextBox.Padding.Left ;
            this.Padding.Right = aReportTextBox.Padding.Right ;
            this.Padding.Top = aReportTextBox.Padding.Top ;
            this.Padding.Bottom = aReportTextBox.Padding.Bottom ;

            this.VerticalAlign = aReportTextBox.VerticalAlign ;
            this.TextAlign = aReportTextBox.TextAlign ;
            this.ZIndex = aReportTextBox.ZIndex ;
            this.ShowOnGst = aReportTextBox.ShowOnGst;
            this.PrintOnPage = aReportTextBox.PrintOnPage;
            this.LocalGstItem = aReportTextBox.LocalGstItem;
            this.BorderGraphic = aReportTextBox.BorderGraphic;
            this.GroupID = aReportTextBox.GroupID;
            // Kept in the same order as Clone, so RatioFactor is again the last value applied.
            this.RatioFactor = aReportTextBox.RatioFactor;
        }
    }
}
