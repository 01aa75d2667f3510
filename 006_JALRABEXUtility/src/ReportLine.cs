/*
 * Draws a straight report line as a WinForms control. Its position (mLocation) and extent
 * (mEndPoint) are held in Mm units and mirrored to the control's pixel Location and size through
 * Unit conversions scaled by mRatioFactor. The Location, EndPoint and RatioFactor setters push
 * model values into the control via UpdateLocation and UpdateSize, while OnLocationChanged and
 * OnSizeChanged pull pixel changes back into the model. The shared flag mIsSizeChange is cleared
 * during each push so the pull handlers skip the echo. The line is painted with a pen rebuilt by
 * UpdatePens, and convertPropertyToXml and convertXmlToProperty round-trip the settings as a Line
 * element in Cm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    /// <summary>
    /// The line always starts at the control's top-left corner, so the end point is an offset from
    /// Location rather than an absolute point.
    /// </summary>
    public class ReportLine : System.Windows.Forms.Control, INotifyPropertyChanged, IReportControl
    {
        /// <summary>
        /// Pen used by OnPaint. It is replaced by UpdatePens and released in Dispose.
        /// </summary>
        Pen pen;
        /// <summary>
        /// The pen is released whether or not disposing is true; designer components are released
        /// only on an explicit dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (pen != null)
            {
                pen.Dispose();
                pen = null;
            }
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

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        //End Of Event Definations
        private IContainer components = null;

        //Start of Local Variable Define Section
        private Color borderColor = SystemColors.ControlText;
        private Color light3dColor = SystemColors.ControlLightLight;
        private Color dark3dColor = SystemColors.ControlDark;
        /// <summary>
        /// Dash style the next UpdatePens applies. The DashStyle getter reads the pen instead; both
        /// start as Solid.
        /// </summary>
        private DashStyle dashStyle = DashStyle.Solid;
        /// <summary>
        /// Converter used for every Px, Mm and Cm conversion in this class.
        /// </summary>
        Unit mUnit = new Unit();
        /// <summary>
        /// Cleared while UpdateSize or UpdateLocation writes pixel values. This stops OnSizeChanged
        /// and OnLocationChanged from converting those truncated pixels back over the exact model
        /// values.
        /// </summary>
        bool mIsSizeChange = true;
        /// <summary>
        /// When true, OnSizeChanged leaves mEndPoint alone. OnLocationChanged does not check this
        /// flag.
        /// </summary>
        public bool mIsLoading =false;
        /// <summary>
        /// Extent of the line in Mm before scaling; mRatioFactor is applied only when it is turned
        /// into pixels.
        /// </summary>
        EndPointClass mEndPoint = new EndPointClass();
        /// <summary>
        /// Top-left position in Mm before scaling, kept in step with base.Location.
        /// </summary>
        LocationClass mLocation = new LocationClass();
        int mLineWidth = 1;
        int mZIndex = 1;
        /// <summary>
        /// The default "All" is left out of the XML and restored on load.
        /// </summary>
        string printonpage ="All";
        int mGroupID = 0;
        /// <summary>
        /// Display scale: model values are multiplied by it on the way to pixels and divided by it
        /// on the way back. The RatioFactor setter keeps it at 0.1 or more.
        /// </summary>
        decimal mRatioFactor = Convert.ToDecimal(1);

        #region Constructor
        /// <summary>
        /// The first pen is 3 wide in borderColor; it stays until the first UpdatePens call, which
        /// uses mLineWidth instead.
        /// </summary>
        public ReportLine()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.DoubleBuffered = true;
            this.pen = new Pen(borderColor, 3);
        }
        #endregion

        private void Line_SizeChanged(object sender, EventArgs e)
        {
        }

        #region Methods

        /// <summary>
        /// Pulls a pixel resize back into mEndPoint unless UpdateSize is writing or mIsLoading is
        /// set. The base handler runs either way, so SizeChanged subscribers are still notified.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (mIsSizeChange && !mIsLoading)
            {
                // Example: with mRatioFactor 2 and a width that converts to 40 Mm, Horizontal
                // becomes 20, rounded to 5 decimal places.
                mEndPoint.Horizontal = Math.Round(mUnit.UnitConvertTo(this.Width, UnitTypes.Px, UnitTypes.Mm).Value /mRatioFactor,5);
                mEndPoint.Vertical = Math.Round(mUnit.UnitConvertTo(this.Height, UnitTypes.Px, UnitTypes.Mm).Value /mRatioFactor,5);
            }
            base.OnSizeChanged(e);            
        }

        /// <summary>
        /// Copies position, extent, name, page, z-order, group and scale. Pen colour, dash style
        /// and line width keep the new control's defaults.
        /// </summary>
        public ReportLine Clone()
        {
            ReportLine lReportLine = new ReportLine();
            lReportLine.printonpage = this.printonpage;
            lReportLine.Name = this.Name;
            lReportLine.Location.Top = this.Location.Top;
            lReportLine.Location.Left = this.Location.Left;
            // Reading EndPoint on either side runs UpdateSize with the values current at that
            // moment. The new control's pixel size catches up with these copied values only when a
            // later UpdateSize runs, here through RatioFactor.
            lReportLine.EndPoint.Horizontal =this.EndPoint.Horizontal;
            lReportLine.EndPoint.Vertical =this.EndPoint.Vertical;
            lReportLine.ZIndex = this.ZIndex;
            lReportLine.GroupID = this.GroupID;
            // Set last because the setter calls UpdateLocation and UpdateSize, pushing the copied
            // location and end point into the new control's pixels. The source factor is never
            // below 0.1, so that branch runs.
            lReportLine.RatioFactor = this.RatioFactor;
            return lReportLine;
        }

        /// <summary>
        /// Copies the same fields as Clone onto this existing line in the same order, so
        /// RatioFactor, set last, again repositions and resizes the control.
        /// </summary>
        public void UpdateAttributes(ReportLine aReportLine)
        {
            printonpage = aReportLine.printonpage;
            Name = aReportLine.Name;
            Location.Top = aReportLine.Location.Top;
            Location.Left = aReportLine.Location.Left;
            EndPoint.Horizontal = aReportLine.EndPoint.Horizontal;
            EndPoint.Vertical = aReportLine.EndPoint.Vertical;
            ZIndex = aReportLine.ZIndex;
            GroupID = aReportLine.GroupID;
            RatioFactor = aReportLine.RatioFactor;
        }

        #endregion

        #region Public Properties

        #region New Properties
        [Description("Border color for solid border style")]
        [Category("Appearance")]
        public Color BorderColor
        {
            get
            {
                return this.borderColor;
            }
            set
            {
                // The pen is rebuilt before Invalidate so the repaint uses the new colour.
                this.borderColor = value;
                this.UpdatePens();
                this.Invalidate();
            }
        }

        /// <summary>
        /// The getter reads the live pen while the setter stores the field and rebuilds the pen, so
        /// the two agree after every set.
        /// </summary>
        [Description("Border color for solid border style")]
        [Category("Appearance")]
        public DashStyle DashStyle
        {
            get
            {
                return this.pen.DashStyle;
            }
            set
            {
                this.dashStyle = value;
                this.UpdatePens();
                this.Invalidate();
            }
        }

        /// <summary>
        /// The getter resizes the control on every read. Changing Horizontal or Vertical on the
        /// returned object does not resize until the next UpdateSize, which is why
        /// convertXmlToProperty calls UpdateSize at the end.
        /// </summary>
        [ReadOnly(false)]
        [Category("Position")]
        [TypeConverter(typeof(PropertySorter))]
        public EndPointClass EndPoint
        {
            get
            {
                UpdateSize();
                return mEndPoint;
            }
            set
            {
                // Replacing the object resizes at once; the caller's object itself becomes
                // mEndPoint.
                mEndPoint = value;
                UpdateSize();
            }
        }

        /// <summary>
        /// Clamps the proposed position before storing it: negatives become 0. A Left or Top beyond
        /// the parent's right or bottom edge (converted to Mm and divided by mRatioFactor) is
        /// pulled back so the line ends at that edge.
        /// </summary>
        [ReadOnly(false)]
        [Category("Position")]
        [Description("Measurement in mm")]
        [TypeConverter(typeof(PropertySorter))]
        public LocationClass Location
        {
            get
            {
                return mLocation;
            }
            set
            {
                if (value.Left < 0)
                {
                    value.Left = 0;
                }
                if (value.Top < 0)
                {
                    value.Top = 0;
                }
                if (this.Parent != null)
                {
                    if (value.Left > mUnit.UnitConvertTo(this.Parent.Bounds.Right, UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor)
                    {
                        // Example: parent right edge converting to 200 Mm, mRatioFactor 1,
                        // EndPoint.Horizontal 50 and Left 250 give Left 150.
                        value.Left = mUnit.UnitConvertTo(this.Parent.Bounds.Right, UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor - this.EndPoint.Horizontal;
                    }
                    if (value.Top > mUnit.UnitConvertTo(this.Parent.Bounds.Bottom, UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor)
                    {
                        value.Top = mUnit.UnitConvertTo(this.Parent.Bounds.Bottom, UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor - this.EndPoint.Vertical;
                    }
                }
                // The incoming object is changed in place and kept, so the caller and this control
                // share it afterwards.
                this.mLocation = value;
                UpdateLocation();
            }
        }

        /// <summary>
        /// Applies the same clamps to the stored mLocation, whose members can also be set directly
        /// without passing the setter, then writes the pixel position.
        /// </summary>
        public void UpdateLocation()
        {
            if (mLocation.Left < 0)
                mLocation.Left = 0;
            if (mLocation.Top < 0)
                mLocation.Top = 0;
            if (this.Parent != null)
            {
                if (mLocation.Left > mUnit.UnitConvertTo(this.Parent.Bounds.Right, UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor)
                {
                    mLocation.Left = mUnit.UnitConvertTo(this.Parent.Bounds.Right, UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor - this.EndPoint.Horizontal;
                }
                if (mLocation.Top > mUnit.UnitConvertTo(this.Parent.Bounds.Bottom, UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor)
                {
                    mLocation.Top = mUnit.UnitConvertTo(this.Parent.Bounds.Bottom, UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor - this.EndPoint.Vertical;
                }
            }


            // Suppresses OnLocationChanged's pull so the integer pixel position does not overwrite
            // the exact Mm values.
            mIsSizeChange = false;
            // Left is placed one pixel before its converted value and OnLocationChanged adds that
            // pixel back. Example at mRatioFactor 1 with Left converting to 38 px: control X is
            // 37, which reads back as 38. The int casts truncate.
            base.Location = new Point((int)((mUnit.UnitConvertTo(mLocation.mLeft, UnitTypes.Mm, UnitTypes.Px).Value-1) * mRatioFactor), (int)(mUnit.UnitConvertTo(mLocation.mTop, UnitTypes.Mm, UnitTypes.Px).Value * mRatioFactor));
            mIsSizeChange = true;
        }

        /// <summary>
        /// These members hide base Control ones from the property grid and IntelliSense. Obsolete
        /// with error true makes any compile-time use of them an error, while code holding the
        /// object as Control still reaches the base members.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public string AccessibleDescription { get; set; }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public string AccessibleName { get; set; }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public string AccessibleRole { get; set; }
        /// <summary>
        /// Hidden auto-property; values stored here do not reach the base control's BackColor.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Color BackColor { get; set; }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public string Cursor { get; set; }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public string ForeColor { get; set; }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public string RightToLeft { get; set; }
        /// <summary>
        /// Passes through to the base Text and is only hidden from designers.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new String Text { get { return base.Text; } set { base.Text = value; } }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public string UseWaitCursor { get; set; }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public string AllowDrop { get; set; }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public string ContextMenuStrip { get; set; }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public string Enabled { get; set; }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public string ImeMode { get; set; }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public string TabIndex { get; set; }
        /// <summary>
        /// A String auto-property in place of the base bool; assigning it does not change the base
        /// TabStop.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new String TabStop { get; set; }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public string Visible { get; set; }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public string CausesValidation { get; set; }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public string DataBindings { get; set; }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public string Tag { get; set; }
        /// <summary>
        /// Passes through to the base Anchor, but the Obsolete error still blocks compile-time use.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public new AnchorStyles Anchor { get { return base.Anchor; } set { base.Anchor = value; } }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public string Dock { get; set; }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public string Margin { get; set; }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public string MaximumSize { get; set; }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public string MinimumSize { get; set; }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public string BackgroundImage { get; set; }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public string BackgroundImageLayout { get; set; }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public string Font { get; set; }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public string Padding { get; set; }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public string Left { get; set; }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public string Top { get; set; }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public string Right { get; set; }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("just cast me to avoid all this hiding...", true)]
        public string Bottom { get; set; }
        //Size will return the height and width for max strength line
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public SizeClass Size
        {
            // Reports the extent with the thin side as 1. Height 1 pixel counts as horizontal,
            // giving (EndPoint.Horizontal, 1); any other height gives (1, EndPoint.Vertical).
            // Reading EndPoint here also resizes the control.
            get
            {
                if (Height == 1)
                    return new SizeClass(EndPoint.Horizontal, Convert.ToDecimal(1));
                else
                    return new SizeClass(Convert.ToDecimal(1), EndPoint.Vertical);
            }
            set
            {
                // A horizontal line takes the new Width and a vertical one (Width 1) the new
                // Height, with the other axis set to 0. A control wider and taller than 1 pixel
                // ignores the set.
                if (Height == 1)
                    EndPoint = new EndPointClass(value.Width, 0);
                else if (Width == 1)
                    EndPoint = new EndPointClass(0, value.Height);
            }
        }
        /// <summary>
        /// Pushes mEndPoint into pixel Width and Height while the size-change pull is suppressed.
        /// </summary>
        public void UpdateSize()
        {
            mIsSizeChange = false;
            // An axis whose scaled extent rounds to 0 gets 1 pixel. At ratio 1, Horizontal 0.3
            // rounds to 0 and gives Width 1, while 0.6 rounds to 1 and is converted. Decimal
            // Math.Round rounds half to even, so 0.5 also gives 1 pixel.
            Width = Math.Round((mEndPoint.Horizontal*mRatioFactor),0)==0?1:(int)mUnit.UnitConvertTo(mEndPoint.Horizontal * mRatioFactor, UnitTypes.Mm, UnitTypes.Px).Value;
            Height = Math.Round((mEndPoint.Vertical * mRatioFactor),0) == 0 ? 1 : (int)mUnit.UnitConvertTo(mEndPoint.Vertical * mRatioFactor, UnitTypes.Mm, UnitTypes.Px).Value;
            mIsSizeChange = true;
        }
        /// <summary>
        /// Disposes the old pen before replacing it. Uses mLineWidth and dashStyle, so a LineWidth
        /// change shows only once this runs.
        /// </summary>
        private void UpdatePens()
        {
            if (pen != null)
            {
                pen.Dispose();
                pen = null;
            }
            pen = new Pen(this.borderColor, mLineWidth);
            pen.DashStyle = this.dashStyle;
        }
        #endregion

        /// <summary>
        /// Stores the width only. The pen picks it up at the next UpdatePens, which runs on a
        /// colour or dash style set or an XML load.
        /// </summary>
        public int LineWidth
        {
            get
            {
                return mLineWidth;
            }
            set
            {
                mLineWidth = value;
            }
        }

        /// <summary>
        /// Written to XML only when non-zero.
        /// </summary>
        [ReadOnly(false)]
        [Category("Other")]
        public int ZIndex
        {
            get
            {
                return mZIndex;
            }
            set
            {
                mZIndex = value;
            }
        }


        /// <summary>
        /// Written to XML only when not "All".
        /// </summary>
        [TypeConverter(typeof(PrintOnPageConverter))]
        [Category("General"), DefaultValue("All")]
        [ReadOnly(false)]
        public string PrintOnPage
        {
            get { return printonpage; }
            set { printonpage = value; }
        }

        [Category("General")]
        [ReadOnly(false)]
        public int GroupID
        {
            get
            {
                return mGroupID;
            }
            set
            {
                mGroupID = value;
            }
        }

        /// <summary>
        /// A value below 0.1 stores 0.1 and leaves the pixels as they are. Any other value is
        /// stored and pushes location and size again. Example: 0.05 stores 0.1; 2 doubles the
        /// pixels for every Mm value.
        /// </summary>
        [Browsable(false)]
        public decimal RatioFactor
        {
            get
            {
                return mRatioFactor;
            }
            set
            {
                if (value < Convert.ToDecimal(0.1))
                {
                    mRatioFactor = Convert.ToDecimal(0.1);
                }
                else
                {
                    this.mRatioFactor = value;
                    UpdateLocation();
                    UpdateSize();
                }
            }
        }
        #endregion
        #region Other Events
        /// <summary>
        /// Draws from (1,1) to the scaled end point less one pixel, then a gray dotted outline of
        /// the same extent from (0,0). Both use mEndPoint directly rather than the control's
        /// current size.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            pe.Graphics.DrawLine(pen,
            1,
            1,
            (int)mUnit.UnitConvertTo(mEndPoint.Horizontal* mRatioFactor, UnitTypes.Mm, UnitTypes.Px).Value - 1,
            (int)mUnit.UnitConvertTo(mEndPoint.Vertical* mRatioFactor, UnitTypes.Mm, UnitTypes.Px).Value - 1);

            Pen lpen = new Pen(Color.Gray);
            lpen.DashStyle = DashStyle.Dot;
            pe.Graphics.DrawRectangle(lpen, 0, 0, (int)mUnit.UnitConvertTo(mEndPoint.Horizontal * mRatioFactor, UnitTypes.Mm, UnitTypes.Px).Value - 1, (int)mUnit.UnitConvertTo(mEndPoint.Vertical * mRatioFactor, UnitTypes.Mm, UnitTypes.Px).Value - 1);
        }
        /// <summary>
        /// Pulls a pixel move back into mLocation: it adds the pixel taken off in UpdateLocation,
        /// divides by mRatioFactor and rounds to 5 decimals. It is skipped while UpdateLocation or
        /// UpdateSize is writing.
        /// </summary>
        protected override void OnLocationChanged(EventArgs e)
        {
            if (mIsSizeChange)
            {
                mLocation.Left = Math.Round(mUnit.UnitConvertTo(base.Location.X + 1, UnitTypes.Px, UnitTypes.Mm).Value/mRatioFactor,5);
                mLocation.Top = Math.Round(mUnit.UnitConvertTo(base.Location.Y, UnitTypes.Px, UnitTypes.Mm).Value/mRatioFactor,5);
            }
            base.OnLocationChanged(e);
        }
        #endregion
        #region Xml which saves locations and sizes as centimetres
        /// <summary>
        /// Builds a self-closing Line element by string concatenation, converting Mm values to Cm.
        /// Name is inserted as it stands.
        /// </summary>
        public string convertPropertyToXml()
        {
            string lXMLString = "<Line ";
            if (printonpage != "All")
                lXMLString = lXMLString + "PrintOnPage=\"" + printonpage + "\" ";
            lXMLString = lXMLString + "Name=\"" + Name + "\" ";
            lXMLString = lXMLString + "Top=\"" + mUnit.UnitConvertTo(Location.mTop, UnitTypes.Mm, UnitTypes.Cm).ToString() + "\" ";
            lXMLString = lXMLString + "Left=\"" + mUnit.UnitConvertTo(Location.mLeft, UnitTypes.Mm, UnitTypes.Cm).ToString() + "\" ";
            // Extents under 1 Mm are written as 0: Vertical 0.4 gives Height 0, while Vertical 25
            // is converted to Cm.
            lXMLString = lXMLString + "Height=\"" + mUnit.UnitConvertTo(EndPoint.Vertical < 1 ? 0 : EndPoint.Vertical, UnitTypes.Mm, UnitTypes.Cm).ToString() + "\" ";
            lXMLString = lXMLString + "Width=\"" + mUnit.UnitConvertTo(EndPoint.Horizontal < 1 ? 0 : EndPoint.Horizontal, UnitTypes.Mm, UnitTypes.Cm).ToString() + "\" ";
            lXMLString = lXMLString + "LineStyle=\"" + dashStyle.ToString() + "\" ";
            lXMLString = lXMLString + "LineWidth=\"" + mLineWidth.ToString() + "\" ";
            // ZIndex 0 is left out and comes back as 0 because the loader resets it.
            if (ZIndex != 0)
                lXMLString = lXMLString + "ZIndex=\"" + ZIndex.ToString() + "\" ";
            lXMLString = lXMLString + "GroupID=\"" + GroupID.ToString() + "\" ";

            lXMLString += "/>";
            return lXMLString;
        }

        /// <summary>
        /// Reads attributes in any order and ignores unknown names. Cm values are converted to Mm
        /// and rounded to 2 decimals.
        /// </summary>
        public void convertXmlToProperty(System.Xml.XmlNode node)
        {
            // Resets the two values whose defaults are left out of the XML, so a missing
            // PrintOnPage means "All" and a missing ZIndex means 0.
            printonpage = "All";
            ZIndex = 0;
            foreach (System.Xml.XmlAttribute attr in node.Attributes)
            {
                switch (attr.Name)
                {
                    case "PrintOnPage":
                        PrintOnPage = attr.Value;
                        break;
                    case "Name":
                        Name = attr.Value;
                        break;
                    case "Top":
                        // Writes into the existing mLocation without clamping; the UpdateLocation
                        // call at the end applies the clamps and the pixel position.
                        Location.Top = Math.Round(mUnit.UnitConvertTo(JALRABEXConvert.ToDecimal(attr.Value), UnitTypes.Cm, UnitTypes.Mm).Value, 2);
                        break;
                    case "Left":
                        Location.Left = Math.Round(mUnit.UnitConvertTo(JALRABEXConvert.ToDecimal(attr.Value), UnitTypes.Cm, UnitTypes.Mm).Value, 2);
                        break;
                    case "Height":
                        // Reading EndPoint resizes with the old extent; the final UpdateSize
                        // applies the new one.
                        EndPoint.Vertical = Math.Round(mUnit.UnitConvertTo(JALRABEXConvert.ToDecimal(attr.Value), UnitTypes.Cm, UnitTypes.Mm).Value, 2);
                        break;
                    case "Width":
                        EndPoint.Horizontal = Math.Round(mUnit.UnitConvertTo(JALRABEXConvert.ToDecimal(attr.Value), UnitTypes.Cm, UnitTypes.Mm).Value, 2);
                        break;
                    case "LineStyle":
                        // Enum.Parse throws if the text is not a DashStyle name; this sets the
                        // field only, and the pen is rebuilt after all attributes are read.
                        dashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), attr.Value);
                        break;
                    case "LineWidth":
                        // Sets the field directly; the pen picks it up in the UpdatePens call
                        // after the loop.
                        mLineWidth = JALRABEXConvert.ToInt32(attr.Value);
                        break;
                    case "ZIndex":
                        ZIndex = JALRABEXConvert.ToInt32(attr.Value);
                        break;
                    case "GroupID":
                        GroupID = JALRABEXConvert.ToInt32(attr.Value);
                        break;
                }
            }
            // Pen, control position and size are applied once, after all attributes are read.
            UpdatePens();
            UpdateLocation();
            UpdateSize();
        }
        #endregion
    }
    #region EndPointClass

    /// <summary>
    /// Holds a line's extent in Mm. Each setter raises PropertyChanged with its property's name,
    /// while the two-argument constructor sets the fields without notifying.
    /// </summary>
    public class EndPointClass : INotifyPropertyChanged
    {
        private decimal mHorizontal;
        private decimal mVertical;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The default empty name is the usual signal that all properties changed.
        /// </summary>
        private void NotifyPropertyChanged(String propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public decimal Horizontal
        {
            get
            {
                return mHorizontal;
            }
            set
            {
                mHorizontal = value;
                NotifyPropertyChanged("Horizontal");
            }
        }

        public decimal Vertical
        {
            get
            {
                return mVertical;
            }
            set
            {
                mVertical = value;
                NotifyPropertyChanged("Vertical");
            }
        }

        public EndPointClass()
        {
        }

        public EndPointClass(decimal aHorizontal, decimal aVerical)
        {
            mHorizontal = aHorizontal;
            mVertical = aVerical;
        }
    }

    #endregion
}
