/*
 * Wraps a read-only Windows Forms text box as a report element whose position, size and styling
 * are kept in millimetres and mapped to pixel geometry through a scale factor. Setting Location,
 * Size or RatioFactor turns mm into pixels through UpdateLocation and UpdateSize, while
 * OnLocationChanged and OnSizeChanged turn pixel moves back into mm. The public mIsSizeChange flag
 * stops each direction from re-triggering the other. convertPropertyToXml writes the settings as
 * one Textbox element in centimetres, and convertXmlToProperty reads such an element back and then
 * re-applies the geometry. With IsAutoHeight on, text changes and Font reads re-measure the text
 * and reset the height.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace JALRABEX.Utility
{
    /// <summary>
    /// COM clients get a dual interface generated from the public members of the class. The class
    /// also implements IReportControl alongside its TextBox base.
    /// </summary>
    [Serializable()]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class ReportTextBox : TextBox, IReportControl
    {
        /// <summary>
        /// Win32 message for getting the linecount.
        /// </summary>
        const int EM_GETLINECOUNT = 186;

        #region variables
        /// <summary>
        /// Guard read by the Font getter. TextSizeChange reads Font itself, and while this is true
        /// the getter skips calling TextSizeChange, which would otherwise call itself without end.
        /// </summary>
        bool IsUsingFont = false;
        /// <summary>
        /// While false, OnLocationChanged and OnSizeChanged leave the mm values alone.
        /// UpdateLocation and UpdateSize clear it around their own pixel writes, so that rounded
        /// pixel values are not converted back into mm and do not drift from what was set.
        /// </summary>
        public bool mIsSizeChange = true;
        /// <summary>
        /// Public flag set from outside this class. While true, OnSizeChanged skips copying the
        /// pixel size back into mSize. Location changes are not affected by it.
        /// </summary>
        public bool mIsLoading = false;
        /// <summary>
        /// Converter used for every px, mm and cm conversion in this class; each call's result is
        /// read through its Value.
        /// </summary>
        Unit mUnit = new Unit();
        /// <summary>
        /// Text as last assigned through the Text property. The getter returns this field, not
        /// base.Text.
        /// </summary>
        private string mText = String.Empty;
        private string mLineHeight;
        private bool mCanGrow;
        private bool mCanShrink;
        private string mToolTip;
        PaddingClass mPadding = new PaddingClass();
        string mtextalign = "Default";
        BorderColorClass mBorderColorProp = new BorderColorClass();
        BorderStyleClass mBorderStyle = new BorderStyleClass();
        BorderWidthClass mBorderWidth = new BorderWidthClass();
        Color mBackgroundColor = Color.Empty;
        BackgroundImageClass mBackgroundImage = new BackgroundImageClass();
        FontClass mFont = new FontClass();
        UserSortClas mUserSort = new UserSortClas();
        private int mListLevel;
        private ListStyleEnum mListStyle;
        private CalendarTypeEnum mCalendar;
        private DirectionEnum mDirections;
        private string mLabelLocID;
        private System.Globalization.CultureInfo mLanguage;
        private string mNumeralLanguage;
        private int mNumeralVariant;
        private string mValueLocID;
        private WritingModeEnum mWritingMode;
        private string mFormat;
        private string mBookmark;
        private bool mKeepTogether;
        /// <summary>
        /// Position in mm before scaling. UpdateLocation derives the pixel position from it, and
        /// OnLocationChanged writes pixel moves back into it.
        /// </summary>
        LocationClass mLocation = new LocationClass();
        SizeClass mSize = new SizeClass(25M, 5M);
        /// <summary>
        /// Scale between mm geometry and screen pixels. Pixel values are the converted mm
        /// multiplied by it, and pixel changes are divided by it on the way back. The RatioFactor
        /// setter keeps it at 0.1 or above, so those divisions do not meet zero.
        /// </summary>
        decimal mRatioFactor = 1M;
        /// <summary>
        /// Starts at 1, but convertXmlToProperty sets 0 before reading the attributes, so a loaded
        /// box whose XML has no ZIndex ends at 0.
        /// </summary>
        int mZIndex = 1;
        private bool mHidden;
        /// <summary>
        /// Page and GST options are stored as strings. The writer leaves out PrintOnPage and
        /// ShowOnGst while they are "All", and leaves out LocalGstItem unless it is "Yes".
        /// </summary>
        string printonpage = "All";
        string showongst = "All";
        string localgstitem = "No";
        string bordergraphic = "No";
        private bool mIsAutoHeight = false;
        private int mGroupID = 0;
        private bool mUsedAlternateBackColor = false;
        private Color mFirstColor = Color.White;
        private Color mSecondColor =Color.Transparent;
        /// <summary>
        /// Container created by InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        /// <summary>
        /// Sets the box to read-only, auto height off and a Control-coloured background. AutoSize
        /// here only sets the overriding property declared below, whose accessors do not reach the
        /// base implementation.
        /// </summary>
        public ReportTextBox()
        {
            InitializeComponent();
            // ReadOnly blocks typing. The caret hiding in OnMouseDown and OnGotFocus and the
            // selection collapsing in OnMouseMove work together with it.
            this.ReadOnly = true;
            this.AutoSize = true;
            this.IsAutoHeight = false;
            this.BackColor = SystemColors.Control;
            //when you dump the textbox onto a form it naturally allows you to copy as you'd want, so we need to create a context menu with no items
            this.ContextMenu = new ContextMenu();
        }
        #endregion Constructor

        #region Function
        /// <summary>
        /// Builds a new box and copies the listed properties onto it one by one. Properties that
        /// are not listed keep the new instance's defaults, for example the alternate colour
        /// settings and IsAutoHeight.
        /// </summary>
        public ReportTextBox Clone()
        {
            ReportTextBox TxtBoxTmp = new ReportTextBox();
            TxtBoxTmp.Name = Name;
            TxtBoxTmp.Text = Text;
            TxtBoxTmp.Multiline = Multiline;
            TxtBoxTmp.ReadOnly = ReadOnly;
            TxtBoxTmp.ShortcutsEnabled = ShortcutsEnabled;
            // Location and Size are reached through their getters, so these writes land in the new
            // box's own LocationClass and SizeClass objects. The copy shares none of these
            // instances with the source, and the writes do not move or resize the control yet.
            TxtBoxTmp.Location.Top = Location.Top;
            TxtBoxTmp.Location.Left = Location.Left;
            TxtBoxTmp.Size.Width = Size.Width;
            TxtBoxTmp.Size.Height = Size.Height;
            TxtBoxTmp.BorderStyle.Default = BorderStyle.Default;
            TxtBoxTmp.BorderStyle.Left = BorderStyle.Left;
            TxtBoxTmp.BorderStyle.Right = BorderStyle.Right;
            TxtBoxTmp.BorderStyle.Top = BorderStyle.Top;
            TxtBoxTmp.BorderStyle.Bottom = BorderStyle.Bottom;
            TxtBoxTmp.BorderWidth.Default = BorderWidth.Default;
            TxtBoxTmp.BorderWidth.Left = BorderWidth.Left;
            TxtBoxTmp.BorderWidth.Right = BorderWidth.Right;
            TxtBoxTmp.BorderWidth.Top = BorderWidth.Top;
            TxtBoxTmp.BorderWidth.Bottom = BorderWidth.Bottom;
            TxtBoxTmp.BorderColor.Default = BorderColor.Default;
            TxtBoxTmp.BorderColor.Left = BorderColor.Left;
            TxtBoxTmp.BorderColor.Right = BorderColor.Right;
            TxtBoxTmp.BorderColor.Top = BorderColor.Top;
            TxtBoxTmp.BorderColor.Bottom = BorderColor.Bottom;
            TxtBoxTmp.Font.FontFamily = Font.FontFamily;
            TxtBoxTmp.Font.FontSize = Font.FontSize;
            TxtBoxTmp.Font.FontStyle = Font.FontStyle;
            TxtBoxTmp.Font.FontWeight = Font.FontWeight;
            TxtBoxTmp.Color = Color;
            TxtBoxTmp.FontHeight = FontHeight;
            TxtBoxTmp.Font.TextDecoration = Font.TextDecoration;
            TxtBoxTmp.Padding.Left = Padding.Left;
            TxtBoxTmp.Padding.Right = Padding.Right;
            TxtBoxTmp.Padding.Top = Padding.Top;
            TxtBoxTmp.Padding.Bottom = Padding.Bottom;
            TxtBoxTmp.VerticalAlign = VerticalAlign;
            TxtBoxTmp.TextAlign = TextAlign;
            // The new box has no parent yet, so UpdateZIndex only stores the value here.
            TxtBoxTmp.ZIndex = ZIndex;
            TxtBoxTmp.ShowOnGst = ShowOnGst;
            TxtBoxTmp.PrintOnPage = PrintOnPage;
            TxtBoxTmp.LocalGstItem = LocalGstItem;
            // Copies the field directly. The BorderGraphic property reads and writes this same
            // field.
            TxtBoxTmp.bordergraphic = bordergraphic;
            TxtBoxTmp.GroupID = GroupID;
            // Kept last on purpose. For values of 0.1 or more the setter runs UpdateLocation and
            // UpdateSize, which turn the mm position and size copied above into the new control's
            // pixel bounds.
            TxtBoxTmp.RatioFactor = RatioFactor;
            return TxtBoxTmp;
        }

        /// <summary>
        /// Copies the same set of properties as Clone from the given box into this one, except
        /// ReadOnly and ShortcutsEnabled. Values are written into this box's existing nested
        /// objects rather than replacing them. A null argument throws on the first access.
        /// </summary>
        public void UpdateAttributes(ReportTextBox aReportTextBox)
        {
            Name = aReportTextBox.Name;
            Text = aReportTextBox.Text;
            Multiline = aReportTextBox.Multiline;
            Location.Top = aReportTextBox.Location.Top;
            Location.Left = aReportTextBox.Location.Left;
            Size.Width = aReportTextBox.Size.Width;
            Size.Height = aReportTextBox.Size.Height;
            BorderStyle.Default = aReportTextBox.BorderStyle.Default;
            BorderStyle.Left = aReportTextBox.BorderStyle.Left;
            BorderStyle.Right = aReportTextBox.BorderStyle.Right;
            BorderStyle.Top = aReportTextBox.BorderStyle.Top;
            BorderStyle.Bottom = aReportTextBox.BorderStyle.Bottom;
            BorderWidth.Default = aReportTextBox.BorderWidth.Default;
            BorderWidth.Left = aReportTextBox.BorderWidth.Left;
            BorderWidth.Right = aReportTextBox.BorderWidth.Right;
            BorderWidth.Top = aReportTextBox.BorderWidth.Top;
            BorderWidth.Bottom = aReportTextBox.BorderWidth.Bottom;
            BorderColor.Default = aReportTextBox.BorderColor.Default;
            BorderColor.Left = aReportTextBox.BorderColor.Left;
            BorderColor.Right = aReportTextBox.BorderColor.Right;
            BorderColor.Top = aReportTextBox.BorderColor.Top;
            BorderColor.Bottom = aReportTextBox.BorderColor.Bottom;
            Font.FontFamily = aReportTextBox.Font.FontFamily;
            Font.FontSize = aReportTextBox.Font.FontSize;
            Font.FontStyle = aReportTextBox.Font.FontStyle;
            Font.FontWeight = aReportTextBox.Font.FontWeight;
            Color = aReportTextBox.Color;
            FontHeight = aReportTextBox.FontHeight;
            Font.TextDecoration = aReportTextBox.Font.TextDecoration;
            Padding.Left = aReportTextBox.Padding.Left;
            Padding.Right = aReportTextBox.Padding.Right;
            Padding.Top = aReportTextBox.Padding.Top;
            Padding.Bottom = aReportTextBox.Padding.Bottom;
            VerticalAlign = aReportTextBox.VerticalAlign;
            TextAlign = aReportTextBox.TextAlign;
            // When this box has a parent, setting ZIndex immediately moves it within the parent's
            // Controls collection.
            ZIndex = aReportTextBox.ZIndex;
            ShowOnGst = aReportTextBox.ShowOnGst;
            PrintOnPage = aReportTextBox.PrintOnPage;
            LocalGstItem = aReportTextBox.LocalGstItem;
            BorderGraphic = aReportTextBox.BorderGraphic;
            GroupID = aReportTextBox.GroupID;
            // Copied last for the same reason as in Clone. The RatioFactor setter pushes the mm
            // location and size written above into the pixel bounds of this control.
            RatioFactor = aReportTextBox.RatioFactor;
        }
        #endregion

        #region Events
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// Translates a pixel move back into mm, so Location follows any change made to the base
        /// pixel position. The +1 on X mirrors the −1 px in UpdateLocation, and dividing by
        /// mRatioFactor undoes its scaling. Example at ratio 2: if X + 1 converts to 40 mm, Left
        /// becomes 20 mm, rounded to 5 decimals. The step is skipped while UpdateLocation itself
        /// moves the control.
        /// </summary>
        protected override void OnLocationChanged(EventArgs e)
        {
            if (mIsSizeChange)
            {
                mLocation.Left = Math.Round(mUnit.UnitConvertTo(Convert.ToDecimal(base.Location.X + 1), UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor, 5);
                mLocation.Top = Math.Round(mUnit.UnitConvertTo(Convert.ToDecimal(base.Location.Y), UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor, 5);
            }
            base.OnLocationChanged(e);
        }

        /// <summary>
        /// Converts a pixel resize back into the mm Size, unless UpdateSize is doing the sizing
        /// (mIsSizeChange false) or mIsLoading is set. One pixel comes off the width to mirror the
        /// +1 px in UpdateSize, and a width of 0 or less gives 0 mm. Example at ratio 1: a 96 px
        /// wide control is converted as 95 px.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (mIsSizeChange && !mIsLoading)
            {
                mSize.Width = Math.Round((base.Size.Width <= 0 ? 0 : mUnit.UnitConvertTo(base.Size.Width - 1, UnitTypes.Px, UnitTypes.Mm).Value) / mRatioFactor, 5);
                mSize.Height = Math.Round(mUnit.UnitConvertTo(base.Size.Height, UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor, 5);
            }
            base.OnSizeChanged(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The caret is hidden on mouse down and on focus, so the read-only box never shows a
            // text cursor in the designer. Where user32 lacks the call (Mono: DllNotFound/EntryPointNotFound),
            // the caret stays.
            try { HideCaret(Handle); } catch (TypeLoadException) { }
            base.OnMouseDown(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            try { HideCaret(Handle); } catch (TypeLoadException) { }
            base.OnGotFocus(e);
        }

        /// <summary>
        /// The height is re-measured before the base raises TextChanged, so handlers of that event
        /// already see the new size.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            TextSizeChange();
            base.OnTextChanged(e);
        }

        /// <summary>
        /// Collapses the selection on every mouse move, so a drag does not leave text highlighted.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.SelectionLength = 0;
            base.OnMouseMove(e);
        }

        #region Method

        /// <summary>
        /// Both DllNotFoundException and EntryPointNotFoundException derive from TypeLoadException.
        /// That is why a single catch in the callers covers a missing library as well as a missing
        /// entry point.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern bool HideCaret(IntPtr hWnd);

        [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "SendMessageA", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        private static extern int SendMessage(int hwnd, int wMsg, int wParam, int lParam);
        #endregion Method

        /// <summary>
        /// Acts only when IsAutoHeight is on. It measures the whole text with GDI+ in the family
        /// and point size from Font, adds 2 px, converts the result to mm, and replaces Size with
        /// the old width and that height. Example: a measured height of 15.4 px gives 17.4 px
        /// before conversion. IsUsingFont is raised only while Font is read, because the Font
        /// getter calls this method.
        /// </summary>
        private void TextSizeChange()
        {
            if (IsAutoHeight)
            {
                IsUsingFont = true;
                string FontFamily = Font.FontFamily;
                decimal FontSize = Font.FontSize;
                IsUsingFont = false;
                // CreateGraphics needs the window handle, so the handle is created here if it does
                // not exist yet. The using block disposes the Graphics object after measuring.
                using (Graphics aGraphics = this.CreateGraphics())
                {
                    // Font here is a System.Drawing.Font built from the stored family name and
                    // point size, not the FontClass property. Text is read from mText.
                    SizeF FontSizeF = aGraphics.MeasureString(Text, new Font(FontFamily, (float)FontSize));
                    // The new SizeClass keeps the current Width. Assigning it through the Size
                    // setter runs UpdateSize, so the control resizes at once.
                    Size = new SizeClass(Size.Width, mUnit.UnitConvertTo(((decimal)FontSizeF.Height) + 2, UnitTypes.Px, UnitTypes.Mm).Value);

                }
            }
        }
        #endregion Events

        #region Browsable(false)
        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        public override Boolean AutoSize
        {
            // Overridden with its own backing field. Neither accessor calls the base AutoSize.
            get;
            set;
        }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new String AccessibleDescription { get; set; }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new String AccessibleName { get; set; }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new String AccessibleRole { get; set; }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Color BackColor
        {
            // BackColor, ForeColor, Multiline, ReadOnly, ShortcutsEnabled, TabStop and Visible are
            // hidden from the grid but still forward to the base, and this class itself uses
            // several of them. The other hidden members carry Obsolete with error set, so naming
            // them through a ReportTextBox reference fails to compile; the base member is then
            // reached only through a TextBox cast. Their String accessors keep separate values
            // with no link to the base.
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Cursor Cursor
        {
            get { return base.Cursor; }
            // Any assigned value is ignored, and the base cursor is set to Cursors.SizeAll
            // instead.
            set { base.Cursor = Cursors.SizeAll; }
        }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Color ForeColor
        {
            get { return base.ForeColor; }
            // Also the target of the Color property's setter. Both Color and ForeColor read back
            // base.ForeColor.
            set { base.ForeColor = value; }
        }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new String Lines { get; set; }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new String RightToLeft { get; set; }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new String ScrollBars { get; set; }

        /// <summary>
        /// Text
        /// </summary>
        [Editor(typeof(ValueEditor), typeof(UITypeEditor))]
        [ReadOnly(false)]
        [Category("General")]
        public new String Text
        {
            // Returns the last value assigned here. UpdateText keeps base.Text in step with it.
            get { return mText; }
            set
            {
                // Stored before base.Text is set. Setting base.Text raises OnTextChanged, and
                // TextSizeChange then measures Text, which reads this field, so the new value must
                // already be in place.
                mText = value;
                UpdateText(value);
            }
        }

        void UpdateText(string aValue)
        {
            base.Text = aValue;
        }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new String UseWaitCursor { get; set; }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new String AcceptsReturn { get; set; }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new String AcceptsTab { get; set; }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new String AllowDrop { get; set; }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new String CharacterCasing { get; set; }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new String ContextMenuStrip { get; set; }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new String Enabled { get; set; }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new String HideSelection { get; set; }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new String ImeMode { get; set; }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new String MaxLength { get; set; }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Boolean Multiline
        {
            get { return base.Multiline; }
            set { base.Multiline = value; }
        }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new String PasswordChar { get; set; }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Boolean ReadOnly
        {
            get { return base.ReadOnly; }
            set { base.ReadOnly = value; }
        }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Boolean ShortcutsEnabled
        {
            get { return base.ShortcutsEnabled; }
            set { base.ShortcutsEnabled = value; }
        }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new String TabIndex { get; set; }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Boolean TabStop
        {
            get { return base.TabStop; }
            set { base.TabStop = value; }
        }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new String UseSystemPasswordChar { get; set; }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Boolean Visible
        {
            get { return base.Visible; }
            set { base.Visible = value; }
        }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new String WordWrap { get; set; }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new String CausesValidation { get; set; }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new String DataBindings { get; set; }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new String Tag { get; set; }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new AnchorStyles Anchor
        {
            // Blocked at compile time like the String members above, yet its accessors still
            // forward to the base Anchor.
            get { return base.Anchor; }
            set { base.Anchor = value; }
        }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new String Dock { get; set; }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new String Margin { get; set; }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new String MaximumSize { get; set; }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new String MinimumSize { get; set; }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new String AutoCompleteCustomSource { get; set; }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new String AutoCompleteMode { get; set; }

        /// <summary>
        /// Browsable(false)
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new String AutoCompleteSource { get; set; }
        #endregion Browsable(false)

        /// <summary>
        /// Name
        /// </summary>
        [Browsable(true)]
        [ReadOnly(false), Category("General"), DefaultValue(0)]
        public new String Name
        {
            // Forwards to Control.Name, so the XML Name attribute written and read later is the
            // control's own name.
            get { return base.Name; }
            set { base.Name = value; }
        }

        /// <summary>
        /// Padding
        /// </summary>
        [ReadOnly(false)]
        [Category("Alignment")]
        [Description("Measurement in mm")]
        public PaddingClass Padding
        {
            // Replaces the inherited Padding with a PaddingClass. The accessors only touch
            // mPadding, so the base control's layout padding is unaffected. The XML writer adds a
            // pt suffix to these values.
            get { return mPadding; }
            set { mPadding = value; }
        }

        /// <summary>
        /// TextAlign
        /// </summary>
        [TypeConverter(typeof(TextboxTextAlignConverter))]
        [ReadOnly(false)]
        [Category("Alignment")]
        [DefaultValue("Default")]
        public string TextAlign
        {
            get { return mtextalign; }
            set { mtextalign = value; }
        }

        /// <summary>
        /// VerticalAlign
        /// </summary>
        [ReadOnly(false)]
        [Category("Alignment")]
        public ReportVerticalAlign VerticalAlign
        {
            // No default is assigned, so it holds the enum's zero value until it is set. The XML
            // reader parses it by name.
            get;
            set;
        }

        /// <summary>
        /// BorderColor
        /// </summary>
        [ReadOnly(false)]
        [Category("Border")]
        public BorderColorClass BorderColor
        {
            get { return mBorderColorProp; }
            set { mBorderColorProp = value; }
        }

        /// <summary>
        /// BorderStyle
        /// </summary>
        [ReadOnly(false)]
        [Category("Border")]
        [Browsable(true)]
        public virtual BorderStyleClass BorderStyle
        {
            // Hides the inherited BorderStyle with a per-side BorderStyleClass. It is virtual, so
            // a derived class can supply another object.
            get { return mBorderStyle; }
            set { mBorderStyle = value; }
        }

        /// <summary>
        /// BorderWidth
        /// </summary>
        [ReadOnly(false)]
        [Category("Border")]
        [Description("Measurement in pt")]
        public BorderWidthClass BorderWidth
        {
            get { return mBorderWidth; }
            set { mBorderWidth = value; }
        }

        /// <summary>
        /// BackgroundColor
        /// </summary>
        [ReadOnly(false)]
        [Category("Fill")]
        [Browsable(false)]
        public Color BackgroundColor
        {
            get { return mBackgroundColor; }
            set { mBackgroundColor = value; }
        }

        /// <summary>
        /// BackgroundImage
        /// </summary>
        [ReadOnly(false)]
        [Category("Fill")]
        [Browsable(false)]
        public BackgroundImageClass BackgroundImage
        {
            get { return mBackgroundImage; }
            set { mBackgroundImage = value; }
        }

        /// <summary>
        /// Color
        /// </summary>
        [ReadOnly(false), Category("Font")]
        public Color Color
        {
            // Color and ForeColor both read base.ForeColor, so they always agree.
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                ForeColor = value;
            }
        }

        /// <summary>
        /// Font
        /// </summary>
        [ReadOnly(false)]
        [Category("Font")]
        public FontClass Font
        {
            // Each read made outside TextSizeChange re-measures the text when IsAutoHeight is on,
            // which may resize the control. Reading several font parts in a row, as
            // convertPropertyToXml does, repeats that work for every read.
            get
            {
                if (!IsUsingFont)
                {
                    TextSizeChange();
                }
                return mFont;
            }
            set
            {
                mFont = value;
            }
        }

        /// <summary>
        /// LineHeight
        /// </summary>
        [ReadOnly(false)]
        [Browsable(false)]
        [Category("Font")]
        [PatternRule("^[1-9][0-9]*$")]
        [Description("Measurement in mm")]
        [DisplayName("LineHeight (mm)")]
        public string LineHeight
        {
            get { return mLineHeight; }
            set
            {
                mLineHeight = value;
            }
        }

        /// <summary>
        /// CanGrow
        /// </summary>
        [ReadOnly(false)]
        [Browsable(false)]
        [Category("General")]
        public bool CanGrow
        {
            get { return mCanGrow; }
            set { mCanGrow = value; }
        }

        /// <summary>
        /// CanShrink
        /// </summary>
        [ReadOnly(false)]
        [Browsable(false)]
        [Category("General")]
        public bool CanShrink
        {
            get { return mCanShrink; }
            set { mCanShrink = value; }
        }

        /// <summary>
        /// ToolTip
        /// </summary>
        [ReadOnly(false)]
        [Browsable(false)]
        [Category("General")]
        public string ToolTip
        {
            get { return mToolTip; }
            set { mToolTip = value; }
        }

        #region Interactive Sort
        /// <summary> 
        /// Interactive Sort
        /// </summary>
        [ReadOnly(false)]
        [Browsable(false)]
        [Category("Interactive Sort")]
        public UserSortClas UserSort
        {
            get { return mUserSort; }
            set { mUserSort = value; }
        }
        #endregion Interactive Sort

        #region Lists
        /// <summary>
        /// ListLevel
        /// </summary>
        [ReadOnly(false)]
        [Browsable(false)]
        [Category("Lists")]
        public int ListLevel
        {
            get { return mListLevel; }
            set { mListLevel = value; }
        }

        /// <summary>
        /// ListStyle
        /// </summary>
        [ReadOnly(false)]
        [Browsable(false)]
        [Category("Lists")]
        public ListStyleEnum ListStyle
        {
            get { return mListStyle; }
            set { mListStyle = value; }
        }
        #endregion Lists

        #region Localization
        /// <summary>
        /// Calendar
        /// </summary>
        [ReadOnly(false)]
        [Browsable(false)]
        [Category("Localization")]
        public CalendarTypeEnum Calendar
        {
            get { return mCalendar; }
            set { mCalendar = value; }
        }

        /// <summary>
        /// Directions
        /// </summary>
        [ReadOnly(false)]
        [Browsable(false)]
        [Category("Localization")]
        public DirectionEnum Directions
        {
            get { return mDirections; }
            set { mDirections = value; }
        }

        /// <summary>
        /// LabelLocID
        /// </summary>
        [ReadOnly(false)]
        [Browsable(false)]
        [Category("Localization")]
        public String LabelLocID
        {
            get { return mLabelLocID; }
            set { mLabelLocID = value; }
        }

        /// <summary>
        /// Language
        /// </summary>
        [ReadOnly(false)]
        [Browsable(false)]
        [Category("Localization")]
        public System.Globalization.CultureInfo Language
        {
            get { return mLanguage; }
            set { mLanguage = value; }
        }

        /// <summary>
        /// NumeralLanguage
        /// </summary>
        [ReadOnly(false)]
        [Browsable(false)]
        [Category("Localization")]
        public String NumeralLanguage
        {
            get { return mNumeralLanguage; }
            set { mNumeralLanguage = value; }
        }

        /// <summary>
        /// NumeralVariant
        /// </summary>
        [ReadOnly(false)]
        [Browsable(false)]
        [Category("Localization")]
        public int NumeralVariant
        {
            get { return mNumeralVariant; }
            set { mNumeralVariant = value; }
        }

        /// <summary>
        /// ValueLocID
        /// </summary>
        [ReadOnly(false)]
        [Browsable(false)]
        [Category("Localization")]
        public String ValueLocID
        {
            get { return mValueLocID; }
            set { mValueLocID = value; }
        }

        /// <summary>
        /// WritingMode
        /// </summary>
        [ReadOnly(false)]
        [Browsable(false)]
        [Category("Localization")]
        public WritingModeEnum WritingMode
        {
            get { return mWritingMode; }
            set { mWritingMode = value; }
        }
        #endregion Localization

        #region Number
        /// <summary>
        /// Format
        /// </summary>
        [ReadOnly(false)]
        [Browsable(false)]
        [Category("Number")]
        public String Format
        {
            get { return mFormat; }
            set { mFormat = value; }
        }
        #endregion Number

        #region Other
        /// <summary>
        /// Bookmark
        /// </summary>
        [ReadOnly(false)]
        [Browsable(false)]
        [Category("Other")]
        public String Bookmark
        {
            get { return mBookmark; }
            set { mBookmark = value; }
        }

        /// <summary>
        /// KeepTogether
        /// </summary>
        [ReadOnly(false)]
        [Browsable(false)]
        [Category("Other")]
        public bool KeepTogether
        {
            get { return mKeepTogether; }
            set { mKeepTogether = value; }
        }
        #endregion Other

        /// <summary>
        /// Location
        /// </summary>
        [ReadOnly(false)]
        [TypeConverter(typeof(PropertySorter))]
        [Category("Position")]
        [Description("Measurement in mm")]
        public LocationClass Location
        {
            // Returns the live object. Writing Location.Top or Location.Left changes the mm value
            // without moving the control until UpdateLocation runs, and convertXmlToProperty
            // relies on that.
            get { return mLocation; }
            set
            {
                // Negative values are clamped to 0 in the assigned object itself. With a parent, a
                // Left beyond the parent's right edge (converted to mm and divided by the ratio)
                // is pulled back so that the box ends at that edge. Example: with an edge of 200
                // mm, ratio 1 and width 25 mm, a Left of 230 becomes 175. Top is treated the same
                // way against the bottom edge and Height.
                if (value.Left < 0) value.Left = 0;
                if (value.Top < 0) value.Top = 0;
                if (Parent != null)
                {
                    if (value.Left > mUnit.UnitConvertTo(Parent.Bounds.Right, UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor) value.Left = (mUnit.UnitConvertTo(Parent.Bounds.Right, UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor) - Size.Width;
                    if (value.Top > mUnit.UnitConvertTo(Parent.Bounds.Bottom, UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor) value.Top = (mUnit.UnitConvertTo(Parent.Bounds.Bottom, UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor) - Size.Height;
                }
                // The object is kept by reference, so later changes the caller makes to it also
                // change this box's mm position.
                mLocation = value;
                // UpdateLocation repeats the clamping, because it is also called after Location
                // has been edited in place.
                UpdateLocation();
            }
        }

        /// <summary>
        /// Pushes the mm position to base.Location. Left is rounded to 2 decimals, converted to px,
        /// reduced by 1 px and multiplied by the ratio. Top is converted and multiplied with no
        /// offset, and both are rounded to whole pixels. Example at ratio 1.5: if Left converts to
        /// 61 px, X = round(60 × 1.5) = 90.
        /// </summary>
        public void UpdateLocation()
        {
            if (mLocation.Left < 0) mLocation.Left = 0;
            if (mLocation.Top < 0) mLocation.Top = 0;
            if (Parent != null)
            {
                if (mLocation.Left > mUnit.UnitConvertTo(Parent.Bounds.Right, UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor) mLocation.Left = (mUnit.UnitConvertTo(Parent.Bounds.Right, UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor) - Size.Width;
                if (mLocation.Top > mUnit.UnitConvertTo(Parent.Bounds.Bottom, UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor) mLocation.Top = (mUnit.UnitConvertTo(Parent.Bounds.Bottom, UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor) - Size.Height;
            }
            // Cleared while base.Location is set, so OnLocationChanged does not overwrite the mm
            // values with values rebuilt from rounded pixels.
            mIsSizeChange = false;
            base.Location = new Point((int)Math.Round(((mUnit.UnitConvertTo((Math.Round(mLocation.mLeft, 2)), UnitTypes.Mm, UnitTypes.Px).Value - 1) * mRatioFactor)), (int)Math.Round(mUnit.UnitConvertTo(mLocation.mTop, UnitTypes.Mm, UnitTypes.Px).Value * mRatioFactor));
            mIsSizeChange = true;
        }

        /// <summary>
        /// Size
        /// </summary>
        [ReadOnly(false)]
        [TypeConverter(typeof(PropertySorter))]
        [Category("Position")]
        [Description("Measurement in mm")]
        public SizeClass Size
        {
            // Like Location, the getter returns the live object. Editing Size.Width or Size.Height
            // changes the mm size but leaves the pixel size alone until UpdateSize runs.
            get { return mSize; }
            set
            {
                mSize = value;
                UpdateSize();
            }
        }

        /// <summary>
        /// Values under 0.1 are stored as 0.1, for example 0.05 becomes 0.1. Other values are
        /// stored and applied to position and size at once. A ratio of 2 doubles the pixel values
        /// computed from the same mm values, offsets included.
        /// </summary>
        [Browsable(false)]
        public decimal RatioFactor
        {
            get { return mRatioFactor; }
            set
            {
                if (value < .1m)
                {
                    mRatioFactor = 0.1m;
                }
                else
                {
                    mRatioFactor = value;
                    UpdateLocation();
                    UpdateSize();
                }
            }
        }

        /// <summary>
        /// Pushes the mm size to base.Size. Each side is converted to px, the width gets 1 px
        /// added, and the result is multiplied by the ratio and then truncated by the int cast
        /// rather than rounded. A side of 0 or less becomes 0 px. Example at ratio 1.5: a width
        /// that converts to 95.7 px gives 96.7 × 1.5 = 145.05, so 145 px.
        /// </summary>
        public void UpdateSize()
        {
            // Cleared for the same reason as in UpdateLocation. OnSizeChanged must not rebuild
            // mSize from the truncated pixels.
            mIsSizeChange = false;
            base.Size = new System.Drawing.Size((int)((mSize.Width <= 0 ? 0 : mUnit.UnitConvertTo(mSize.Width, UnitTypes.Mm, UnitTypes.Px).Value + 1) * mRatioFactor), (int)((mSize.Height <= 0 ? 0 : mUnit.UnitConvertTo(mSize.Height, UnitTypes.Mm, UnitTypes.Px).Value) * mRatioFactor));
            mIsSizeChange = true;
        }

        /// <summary>
        /// Hidden
        /// </summary>
        [ReadOnly(false)]
        [Browsable(false)]
        [Category("Visibility")]
        public bool Hidden
        {
            get { return mHidden; }
            set { mHidden = value; }
        }

        /// <summary>
        /// ZIndex
        /// </summary>
        [ReadOnly(false)]
        [Category("Other")]
        public int ZIndex
        {
            get { return mZIndex; }
            set
            {
                mZIndex = value;
                UpdateZIndex();
            }
        }

        /// <summary>
        /// Without a parent the value is only stored. With a parent, SetChildIndex reorders the
        /// parent's Controls collection, which in Windows Forms also sets the drawing order, with
        /// index 0 in front.
        /// </summary>
        private void UpdateZIndex()
        {
            if (Parent != null)
            {
                Parent.Controls.SetChildIndex(this, mZIndex);
            }
        }

        /// <summary>
        /// PrintOnPage
        /// </summary>
        [TypeConverter(typeof(PrintOnPageConverter))]
        [ReadOnly(false)]
        [Category("General")]
        [DefaultValue("All")]
        public String PrintOnPage
        {
            get { return printonpage; }
            set { printonpage = value; }
        }

        /// <summary>
        /// ShowOnGst
        /// </summary>
        [TypeConverter(typeof(ShowOnGstConverter))]
        [ReadOnly(false)]
        [Category("General")]
        [DefaultValue("All")]
        public String ShowOnGst
        {
            get { return showongst; }
            set { showongst = value; }
        }

        /// <summary>
        /// LocalGstItem
        /// </summary>
        [TypeConverter(typeof(YesNoBoleanConverter))]
        [ReadOnly(false)]
        [Category("General")]
        [DefaultValue("No")]
        public String LocalGstItem
        {
            get { return localgstitem; }
            set { localgstitem = value; }
        }

        /// <summary>
        /// BorderGraphic
        /// </summary>
        [Browsable(false)]
        [TypeConverter(typeof(YesNoBoleanConverter))]
        [ReadOnly(false)]
        [Category("Border")]
        [DefaultValue("No")]
        public String BorderGraphic
        {
            get { return bordergraphic; }
            set { bordergraphic = value; }
        }

        /// <summary>
        /// IsAutoHeight
        /// </summary>
        [Browsable(false)]
        [ReadOnly(false)]
        [Category("Alignment")]
        public Boolean IsAutoHeight
        {
            // Switches the measuring in TextSizeChange on or off. Setting it does not re-measure
            // by itself; the next text change or Font read does.
            get { return mIsAutoHeight; }
            set { mIsAutoHeight = value; }
        }
        /// <summary>
        /// GroupID
        /// </summary>
        [Browsable(false)]
        [ReadOnly(false), Category("General")]
        public int GroupID
        {
            get { return mGroupID; }
            set { mGroupID = value; }
        }
        [Browsable(false)]
        [ReadOnly(false), Category("BackgroundColor")]
        public bool UsedAlternateBackColor
        {
            get { return mUsedAlternateBackColor; }
            set { mUsedAlternateBackColor = value; }
        }
        /// <summary>
        /// FirstColor
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true), Category("BackgroundColor")]
        public Color FirstColor
        {
            get { return mFirstColor; }
            set { mFirstColor = value; }
        }
        /// <summary>
        /// BackgroundColor
        /// </summary>
        [ReadOnly(false), Category("BackgroundColor"),DisplayName("BackgroundColor")]
        public Color SecondColor
        {
            get { return mSecondColor; }
            set { mSecondColor = value; }
        }

        // Convert the properties to an xml element
        public string convertPropertyToXml()
        {
            // Builds one self-closing Textbox element by string concatenation, each attribute
            // followed by a space. Geometry is written in cm, padding and font size with a pt
            // suffix, and colours as HTML colour text. Some attributes are left out at their
            // defaults, and convertXmlToProperty resets PrintOnPage and ZIndex before reading so
            // that an omitted attribute reads back as that default.
            string resulte = "<Textbox ";
            if (printonpage != "All") resulte = resulte + "PrintOnPage=\"" + printonpage + "\" ";
            if (showongst != "All") resulte = resulte + "ShowOnGst=\"" + showongst + "\" ";
            // Written only for "Yes", so any other value, not just "No", is left out.
            if (localgstitem == "Yes") resulte = resulte + "LocalGstItem=\"" + localgstitem + "\" ";
            resulte = resulte + "Name=\"" + this.Name + "\" ";
            // The text is first mapped by ConvertXmlValueToName, which ConvertXmlNameToValue
            // reverses on reading. It is then entity-escaped, so quotes and angle brackets in the
            // text cannot end the attribute early.
            resulte = resulte + "Value=\"" + convertStringToXml(ConvertEditorValue.ConvertXmlValueToName(Text)) + "\" ";
            resulte = resulte + "Top=\"" + mUnit.UnitConvertTo(this.Location.mTop, UnitTypes.Mm, UnitTypes.Cm).ToString() + "\" ";
            // 0.02 cm (0.2 mm) is added here and subtracted again on reading, so Left round-trips.
            // Example: 25 mm is written as 2.52 and read back as 25.2 − 0.2 = 25 mm.
            resulte = resulte + "Left=\"" + Convert.ToString(mUnit.UnitConvertTo(this.Location.mLeft, UnitTypes.Mm, UnitTypes.Cm).Value +.02m)+ "\" ";
            resulte = resulte + "Height=\"" + mUnit.UnitConvertTo(this.Size.Height, UnitTypes.Mm, UnitTypes.Cm).ToString() + "\" ";
            resulte = resulte + "Width=\"" + mUnit.UnitConvertTo(this.Size.Width, UnitTypes.Mm, UnitTypes.Cm).ToString() + "\" ";
            resulte = resulte + "UsedAlternateBackColor=\"" + mUsedAlternateBackColor.ToString() + "\" ";
            resulte = resulte + "FirstColor=\"" + HexConverter(mFirstColor) + "\" ";
            resulte = resulte + "SecondColor=\"" + HexConverter(mSecondColor) + "\" ";
            resulte = resulte + "BorderStyle.Default=\"" + this.BorderStyle.Default.ToString() + "\" ";
            resulte = resulte + "BorderStyle.Left=\"" + this.BorderStyle.Left.ToString() + "\" ";
            resulte = resulte + "BorderStyle.Right=\"" + this.BorderStyle.Right.ToString() + "\" ";
            resulte = resulte + "BorderStyle.Top=\"" + this.BorderStyle.Top.ToString() + "\" ";
            resulte = resulte + "BorderStyle.Bottom=\"" + this.BorderStyle.Bottom.ToString() + "\" ";
            resulte = resulte + "BorderWidth.Default=\"" + mBorderWidth.Default.ToString() + "\" ";
            resulte = resulte + "BorderWidth.Left=\"" + mBorderWidth.Left.ToString() + "\" ";
            resulte = resulte + "BorderWidth.Right=\"" + mBorderWidth.Right.ToString() + "\" ";
            resulte = resulte + "BorderWidth.Top=\"" + mBorderWidth.Top.ToString() + "\" ";
            resulte = resulte + "BorderWidth.Bottom=\"" + mBorderWidth.Bottom.ToString() + "\" ";
            resulte = resulte + "BorderColor.Default=\"" + HexConverter(mBorderColorProp.Default) + "\" ";
            resulte = resulte + "BorderColor.Left=\"" + HexConverter(mBorderColorProp.Left) + "\" ";
            resulte = resulte + "BorderColor.Right=\"" + HexConverter(mBorderColorProp.Right) + "\" ";
            resulte = resulte + "BorderColor.Top=\"" + HexConverter(mBorderColorProp.Top) + "\" ";
            resulte = resulte + "BorderColor.Bottom=\"" + HexConverter(mBorderColorProp.Bottom) + "\" ";
            // The combined BorderWidth and BorderStyle attributes come after the per-side ones.
            // The reader applies attributes in document order, so on reading they override the
            // matching per-side values: BorderStyle only when it is not None, and BorderWidth only
            // for its non-empty parts.
            resulte = resulte + "BorderWidth=\"" + GetBorderWidthXML() + "\" ";
            resulte = resulte + "BorderStyle=\"" + mBorderStyle.Default.ToString() + "\" ";
            resulte = resulte + "BorderGraphic=\"" + bordergraphic + "\" ";
            resulte = resulte + "FontStyle=\"" + this.Font.FontStyle.ToString() + "\" ";
            resulte = resulte + "FontFamily=\"" + this.Font.FontFamily.ToString() + "\" ";
            // The pt suffix is stripped again by the FontSize case of convertXmlToProperty before
            // the number is parsed.
            resulte = resulte + "FontSize=\"" + this.Font.FontSize.ToString() + "pt\" ";
            resulte = resulte + "FontWeight=\"" + this.Font.FontWeight.ToString() + "\" ";
            resulte = resulte + "Color=\"" + HexConverter(Color) + "\" ";
            resulte = resulte + "TextDecoration=\"" + this.Font.TextDecoration.ToString() + "\" ";
            resulte = resulte + "PaddingLeft=\"" + this.Padding.Left.ToString() + "pt\" ";
            resulte = resulte + "PaddingRight=\"" + this.Padding.Right.ToString() + "pt\" ";
            resulte = resulte + "PaddingTop=\"" + this.Padding.Top.ToString() + "pt\" ";
            resulte = resulte + "PaddingBottom=\"" + this.Padding.Bottom.ToString() + "pt\" ";
            resulte = resulte + "VerticalAlign=\"" + VerticalAlign.ToString() + "\" ";
            resulte = resulte + "TextAlign=\"" + TextAlign.ToString() + "\" ";
            // A ZIndex of 0 is left out, and the reader's reset to 0 restores it.
            if (this.ZIndex != 0) resulte = resulte + "ZIndex=\"" + this.ZIndex.ToString() + "\" ";
            resulte = resulte + "GroupID=\"" + GroupID.ToString() + "\" ";
            resulte += "/>";
            return resulte;
        }

        /// <summary>
        /// Copies the five per-side widths into a BorderWidthSetting and returns its string form.
        /// This is the text that the BorderWidth case of convertXmlToProperty parses back after
        /// removing pt.
        /// </summary>
        private string GetBorderWidthXML()
        {
            BorderWidthSetting NewBorderWidth = new BorderWidthSetting();
            NewBorderWidth.Default = mBorderWidth.Default;
            NewBorderWidth.Left = mBorderWidth.Left;
            NewBorderWidth.Right = mBorderWidth.Right;
            NewBorderWidth.Top = mBorderWidth.Top;
            NewBorderWidth.Bottom = mBorderWidth.Bottom;
            return NewBorderWidth.ToString();
        }

        // This function will convert the xml node to a class
        public void convertXmlToProperty(XmlNode node)
        {   
            // Attributes that convertPropertyToXml leaves out at their defaults must come back as
            // those defaults, so these two are reset before the loop. Setting ZIndex here also
            // moves the control to the front of its parent, if it has one.
            PrintOnPage = "All";
            ZIndex = 0;
            // Attributes are applied in document order, and unknown names are ignored. A value
            // that Convert.ToDecimal or Enum.Parse cannot read throws. Attributes applied before
            // it stay applied, and the UpdateLocation and UpdateSize calls at the end are skipped.
            foreach (XmlAttribute atr in node.Attributes)
            {
                switch (atr.Name)
                {
                    case "PrintOnPage":
                        PrintOnPage = atr.Value;
                        break;
                    case "ShowOnGst":
                        ShowOnGst = atr.Value;
                        break;
                    case "LocalGstItem":
                        LocalGstItem = atr.Value;
                        break;
                    case "Name":
                        Name = atr.Value;
                        break;
                    case "Value":
                        // The XML parser has already turned entities such as &amp; back into
                        // characters, so only the name-to-value mapping is reversed here.
                        // Assigning Text also updates base.Text.
                        Text = ConvertEditorValue.ConvertXmlNameToValue(atr.Value);
                        break;
                    case "Top":
                        // Written into the live Location object, so the control does not move yet;
                        // UpdateLocation at the end applies it. Example: Top="1.5" gives 15 mm.
                        Location.Top = Math.Round(mUnit.UnitConvertTo(Convert.ToDecimal(atr.Value), UnitTypes.Cm, UnitTypes.Mm).Value, 2);
                        break;
                    case "Left":
                        // Removes the 0.2 mm that the writer added to Left, after converting cm to
                        // mm.
                        Location.Left = Math.Round(mUnit.UnitConvertTo(Convert.ToDecimal(atr.Value), UnitTypes.Cm, UnitTypes.Mm).Value - .2m, 2);
                        break;
                    case "Height":
                        // Size values likewise go into the live object and wait for UpdateSize at
                        // the end.
                        Size.Height = Math.Round(mUnit.UnitConvertTo(Convert.ToDecimal(atr.Value), UnitTypes.Cm, UnitTypes.Mm).Value, 2);
                        break;
                    case "Width":
                        Size.Width = Math.Round(mUnit.UnitConvertTo(Convert.ToDecimal(atr.Value), UnitTypes.Cm, UnitTypes.Mm).Value, 2);
                        break;
                    case "BorderGraphic":
                        // Written to the field directly, which is the same storage the
                        // BorderGraphic property uses.
                        bordergraphic = atr.Value;
                        break;
                    case "UsedAlternateBackColor":
                        UsedAlternateBackColor = JALRABEXConvert.ToBoolean(atr.Value);
                        break;
                    case "FirstColor":
                        FirstColor = ConvertStringToColor(atr.Value);
                        break;
                    case "SecondColor":
                        SecondColor = ConvertStringToColor(atr.Value);
                        break;
                    case "BorderStyle.Default":
                        BorderStyle.Default = atr.Value;
                        break;
                    case "BorderStyle.Left":
                        BorderStyle.Left = atr.Value;
                        break;
                    case "BorderStyle.Right":
                        BorderStyle.Right = atr.Value;
                        break;
                    case "BorderStyle.Top":
                        BorderStyle.Top = atr.Value;
                        break;
                    case "BorderStyle.Bottom":
                        BorderStyle.Bottom = atr.Value;
                        break;
                    case "BorderStyle":
                        // A combined value of None leaves BorderStyle.Default as it is. Any other
                        // value replaces it, even when a BorderStyle.Default attribute came
                        // earlier.
                        if (atr.Value != "None")
                        {
                            BorderStyle.Default = atr.Value;
                        }
                        break;
                    case "BorderWidth.Default":
                        BorderWidth.Default = atr.Value.ToString();
                        break;
                    case "BorderWidth.Left":
                        BorderWidth.Left = atr.Value.ToString();
                        break;
                    case "BorderWidth.Right":
                        BorderWidth.Right = atr.Value.ToString();
                        break;
                    case "BorderWidth.Top":
                        BorderWidth.Top = atr.Value.ToString();
                        break;
                    case "BorderWidth.Bottom":
                        BorderWidth.Bottom = atr.Value.ToString();
                        break;
                    case "BorderWidth":
                        // The pt units are removed before parsing. Only sides that the parsed
                        // setting fills in replace the current widths, and null or empty parts
                        // keep the existing value.
                        BorderWidthSetting TempBorderWidth = new BorderWidthSetting(atr.Value.Replace("pt", ""));
                        if (!string.IsNullOrEmpty(TempBorderWidth.Default))
                        {
                            BorderWidth.Default = TempBorderWidth.Default;
                        }
                        if (!string.IsNullOrEmpty(TempBorderWidth.Left))
                        {
                            BorderWidth.Left = TempBorderWidth.Left;
                        }
                        if (!string.IsNullOrEmpty(TempBorderWidth.Right))
                        {
                            BorderWidth.Right = TempBorderWidth.Right;
                        }
                        if (!string.IsNullOrEmpty(TempBorderWidth.Top))
                        {
                            BorderWidth.Top = TempBorderWidth.Top;
                        }
                        if (!string.IsNullOrEmpty(TempBorderWidth.Bottom))
                        {
                            BorderWidth.Bottom = TempBorderWidth.Bottom;
                        }
                        break;
                    case "BorderColor.Default":
                        BorderColor.Default = ConvertStringToColor(atr.Value);
                        break;
                    case "BorderColor.Left":
                        BorderColor.Left = ConvertStringToColor(atr.Value);
                        break;
                    case "BorderColor.Right":
                        BorderColor.Right = ConvertStringToColor(atr.Value);
                        break;
                    case "BorderColor.Top":
                        BorderColor.Top = ConvertStringToColor(atr.Value);
                        break;
                    case "BorderColor.Bottom":
                        BorderColor.Bottom = ConvertStringToColor(atr.Value);
                        break;
                    case "FontStyle":
                        // Enum.Parse here is case-sensitive and throws ArgumentException for a
                        // name the enum does not have. VerticalAlign and the other Enum.Parse
                        // cases behave the same way.
                        Font.FontStyle = (FontStyleEnum)Enum.Parse(typeof(FontStyleEnum), atr.Value);
                        break;
                    case "FontFamily":
                        Font.FontFamily = atr.Value;
                        break;
                    case "FontSize":
                        // The pt suffix is removed before JALRABEXConvert.ToDecimal reads the
                        // number, for example "10pt" becomes 10.
                        Font.FontSize = JALRABEXConvert.ToDecimal(atr.Value.Replace("pt",""));
                        break;
                    case "FontWeight":
                        Font.FontWeight = (FontWeightEnum)Enum.Parse(typeof(FontWeightEnum), atr.Value);
                        break;
                    case "Color":
                        // Goes through the Color setter, which sets the control's ForeColor.
                        Color = ConvertStringToColor(atr.Value);
                        break;
                    case "TextDecoration":
                        Font.TextDecoration = (TextDecorationEnum)Enum.Parse(typeof(TextDecorationEnum), atr.Value);
                        break;
                    case "PaddingLeft":
                        Padding.Left = JALRABEXConvert.ToDecimal(atr.Value.Replace("pt", ""));
                        break;
                    case "PaddingRight":
                        Padding.Right = JALRABEXConvert.ToDecimal(atr.Value.Replace("pt", ""));
                        break;
                    case "PaddingTop":
                        Padding.Top = JALRABEXConvert.ToDecimal(atr.Value.Replace("pt", ""));
                        break;
                    case "PaddingBottom":
                        Padding.Bottom = JALRABEXConvert.ToDecimal(atr.Value.Replace("pt", ""));
                        break;
                    case "VerticalAlign":
                        VerticalAlign = (ReportVerticalAlign)Enum.Parse(typeof(ReportVerticalAlign), atr.Value);
                        break;
                    case "TextAlign":
                        TextAlign = atr.Value;
                        break;
                    case "ZIndex":
                        // Applied at once. It moves the control within its parent's Controls
                        // collection when the box has a parent.
                        ZIndex = JALRABEXConvert.ToInt32(atr.Value);
                        break;
                    case "GroupID":
                        GroupID = JALRABEXConvert.ToInt32(atr.Value);
                        break;
                }
            }
            // All geometry read above was written into the live Location and Size objects. These
            // calls clamp the position and push both to the control's pixel bounds. UpdateLocation
            // runs first, and because it reads Size.Width from the same object, a clamp against
            // the parent edge already uses the width read from this element.
            UpdateLocation();
            UpdateSize();
        }

        /// <summary>
        /// Entity-escapes the five XML special characters for use inside a double-quoted attribute.
        /// Example: a&lt;b &amp; "c" becomes a&amp;lt;b &amp;amp; &amp;quot;c&amp;quot;. A null
        /// argument throws on the first Replace.
        /// </summary>
        public string convertStringToXml(string sValue)
        {
            string result = sValue;
            // The ampersand is replaced first. Doing it later would turn the "&" of each entity
            // already inserted into "&amp;" a second time.
            result = result.Replace("&", "&amp;");
            result = result.Replace("\"", "&quot;");
            result = result.Replace(">", "&gt;");
            result = result.Replace("<", "&lt;");
            result = result.Replace("'", "&apos;");
            return result;
        }

        /// <summary>
        /// ColorTranslator.ToHtml returns the colour name for named colours, for example White, and
        /// #RRGGBB for other colours with the alpha value dropped.
        /// </summary>
        public String HexConverter(System.Drawing.Color c)
        {
            return System.Drawing.ColorTranslator.ToHtml(c);
        }

        /// <summary>
        /// Formats the red, green and blue channels as RGB(r,g,b), for example RGB(255,0,0) for
        /// red. Alpha is not included, and Color.Empty yields no text.
        /// </summary>
        public String RGBConverter(System.Drawing.Color c)
        {
            if (!c.IsEmpty)
                return "RGB(" + c.R.ToString() + "," + c.G.ToString() + "," + c.B.ToString() + ")";
            else
                return "";
        }

        /// <summary>
        /// Accepts what HexConverter writes, such as #RRGGBB or a colour name, so colours
        /// round-trip through the XML. Text that ColorTranslator cannot parse raises an exception.
        /// </summary>
        public System.Drawing.Color ConvertStringToColor(string aColorString)
        {
            return ColorTranslator.FromHtml(aColorString);
        }

        /// <summary>
        /// Disposes the components container only on an explicit dispose (disposing true), then
        /// lets the TextBox base release its own resources, including the window handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the components container that Dispose later releases. The constructor calls this
        /// first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
