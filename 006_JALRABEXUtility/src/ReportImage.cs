/*
 * A WinForms control that holds one picture for a report layout. It keeps its position and size in
 * millimetres, mirrors them into the pixel Location and Size of the underlying Control, and shows
 * a .jpg from the configured CompanyImage folder as its background image. Setting Value, Sizing or
 * RatioFactor reloads the picture through UpdateImage, which calls GetBackImage to scale the file
 * to the current box. The mIsSizeChange flag, shared by the Update methods and the change
 * handlers, stops pixel writes from flowing back into the millimetre values. Settings round-trip
 * through an Image XML element, and Clone and UpdateAttributes copy them between instances.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Design;
using System.Windows.Forms;
using System.IO;


namespace JALRABEX.Utility
{
    /// <summary>
    /// Geometry lives in mLocation and mSize in millimetres, scaled by mRatioFactor. The pixel
    /// bounds of the base Control are always derived from them by UpdateLocation and UpdateSize,
    /// never the other way round, except when the control is moved or resized directly and the
    /// change handlers convert back.
    /// </summary>
    public class ReportImage : Control, IReportControl
    {
        #region --Basic Variables Declaration and Constructer--

        /// <summary>
        /// True except while UpdateLocation or UpdateSize write base.Location or base.Size. While
        /// it is false, OnLocationChanged and OnSizeChanged skip converting pixels back to
        /// millimetres, so rounding in the pixel values cannot change the stored millimetre values.
        /// </summary>
        bool mIsSizeChange = true;
        /// <summary>
        /// Public so that loading code can set it; while true, OnSizeChanged neither recomputes the
        /// millimetre size nor reloads the picture.
        /// </summary>
        public bool mIsLoading = false;
        /// <summary>
        /// While true, UpdateImage returns at once, so property copies in Clone do not open and
        /// resize image files.
        /// </summary>
        bool mIsInCloneProcess = false;
        Unit mUnit = new Unit();
        BorderColorClass mBorderColorProp = new BorderColorClass();
        BorderStyleClass mBorderStyle = new BorderStyleClass();
        BorderWidthClass mBorderWidth = new BorderWidthClass();
        MIMETypeEnum mMIMEType;
        SourceEnum mSource;
        string mToolTip;
        string mValue = "";
        SizingEnum mSizing;
        bool mHidden;
        /// <summary>
        /// Left and Top in millimetres, before RatioFactor is applied.
        /// </summary>
        LocationClass mLocation = new LocationClass();
        /// <summary>
        /// Width and Height in millimetres, before RatioFactor is applied.
        /// </summary>
        SizeClass mSize = new SizeClass();
        /// <summary>
        /// Display scale applied when converting millimetres to pixels; the RatioFactor setter
        /// keeps it at 0.1 or more.
        /// </summary>
        decimal mRatioFactor = 1;
        PaddingClass mPadding = new PaddingClass();

        /// <summary>
        /// "All" is the default; convertPropertyToXml omits the attribute for this value, and
        /// convertXmlToProperty resets to it before reading.
        /// </summary>
        string printonpage = "All";
        int mZIndex = 1;
        string showongst = "All";
        int mGroupID = 0;

        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Creates the designer container field that Dispose later releases.
        /// </summary>
        public ReportImage() { this.InitializeComponent(); }

        #region --Configration Auto Properties--
        /// <summary>
        /// Obsoluted..
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete("just cast me to avoid all this hiding...", true)]
        public new string AccessibleDescription { get; set; }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete("just cast me to avoid all this hiding...", true)]
        public new string AccessibleName { get; set; }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete("just cast me to avoid all this hiding...", true)]
        public new string AccessibleRole { get; set; }
        /// <summary>
        /// Hidden from the grid but not Obsolete, so code can still use it; it forwards straight to
        /// base.BackColor.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public new System.Drawing.Color BackColor { get { return base.BackColor; } set { base.BackColor = value; } }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete("just cast me to avoid all this hiding...", true)]
        public new string Cursor { get; set; }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete("just cast me to avoid all this hiding...", true)]
        public new string ForeColor { get; set; }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete("just cast me to avoid all this hiding...", true)]
        public new string RightToLeft { get; set; }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public new String Text { get { return base.Text; } set { base.Text = value; } }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete("just cast me to avoid all this hiding...", true)]
        public new string UseWaitCursor { get; set; }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete("just cast me to avoid all this hiding...", true)]
        public new string AllowDrop { get; set; }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete("just cast me to avoid all this hiding...", true)]
        public new string ContextMenuStrip { get; set; }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete("just cast me to avoid all this hiding...", true)]
        public new string Enabled { get; set; }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete("just cast me to avoid all this hiding...", true)]
        public new string ImeMode { get; set; }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete("just cast me to avoid all this hiding...", true)]
        public new string TabIndex { get; set; }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete("just cast me to avoid all this hiding...", true)]
        public new string TabStop { get; set; }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete("just cast me to avoid all this hiding...", true)]
        public new string Visible { get; set; }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete("just cast me to avoid all this hiding...", true)]
        public new string CausesValidation { get; set; }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete("just cast me to avoid all this hiding...", true)]
        public new string DataBindings { get; set; }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete("just cast me to avoid all this hiding...", true)]
        public new string Tag { get; set; }
        /// <summary>
        /// Unlike most hidden members here, this one still forwards to base.Anchor instead of
        /// keeping its own unused value.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete("just cast me to avoid all this hiding...", true)]
        public new System.Windows.Forms.AnchorStyles Anchor { get { return base.Anchor; } set { base.Anchor = value; } }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete("just cast me to avoid all this hiding...", true)]
        public new string Dock { get; set; }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete("just cast me to avoid all this hiding...", true)]
        public new string Margin { get; set; }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete("just cast me to avoid all this hiding...", true)]
        public new string MaximumSize { get; set; }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete("just cast me to avoid all this hiding...", true)]
        public new string MinimumSize { get; set; }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete("just cast me to avoid all this hiding...", true)]
        public new string BackgroundImage { get; set; }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete("just cast me to avoid all this hiding...", true)]
        public new string BackgroundImageLayout { get; set; }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete("just cast me to avoid all this hiding...", true)]
        public new string Font { get; set; }
        #endregion

        #region --Events--

        /// <summary>
        /// Left empty on purpose so that no Paint event is raised; the background image is still
        /// drawn, because that happens in OnPaintBackground, which is not overridden.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
        }

        /// <summary>
        /// Converts a direct pixel move, such as dragging in the designer, back into millimetres at
        /// the current scale.
        /// </summary>
        protected override void OnLocationChanged(EventArgs e)
        {
            if (mIsSizeChange)
            {
                // The +1 reverses the −1 pixel offset that UpdateLocation subtracts, so at
                // RatioFactor 1 the two conversions cancel apart from rounding to five places.
                mLocation.Left = Math.Round((mUnit.UnitConvertTo(base.Location.X + 1, UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor), 5);
                mLocation.Top = Math.Round((mUnit.UnitConvertTo(base.Location.Y, UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor), 5);
            }

            base.OnLocationChanged(e);
        }

        /// <summary>
        /// Turns a direct pixel resize back into a millimetre size and reloads the picture so it is
        /// rescaled to the new box.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (mIsSizeChange && !mIsLoading)
            {
                // The −1 on the width undoes the +1 added in UpdateSize. Assigning through the
                // Size setter calls UpdateSize, which clears mIsSizeChange while it rewrites
                // base.Size, so this handler does not run its own recomputation again.
                Size = new SizeClass((Math.Round(mUnit.UnitConvertTo(base.Size.Width - 1, UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor, 5)), Math.Round(mUnit.UnitConvertTo(base.Size.Height, UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor, 5));
                UpdateImage(mValue);
            }

            base.OnSizeChanged(e);
        }



        /// <summary>
        /// Returns a new control with the same settings. Sub-object values are copied field by
        /// field into the clone's own Location, Size, border and padding objects, so the two
        /// controls do not share them.
        /// </summary>
        public ReportImage Clone()
        {
            //Create a ReportImage for these new attributes 
            mIsInCloneProcess = true; //becasue update image need so much time

            // The original also sets its own flag above, so any UpdateImage on it during the copy
            // is skipped as well.
            ReportImage aReportImage = new ReportImage();

            // Must be set before Value, Sizing and RatioFactor are assigned, because each of those
            // setters calls UpdateImage.
            aReportImage.mIsInCloneProcess = true;

            aReportImage.printonpage = printonpage;
            aReportImage.Name = Name;
            // The Value setter stores the string, but the image load is skipped while the clone's
            // flag is set; the clone's picture is not loaded inside this method.
            aReportImage.Value = Value;

            // These edit the clone's Location and Size objects in place, so the clamping in the
            // Location setter is not run; the pixel bounds follow once UpdateLocation and
            // UpdateSize run, which the RatioFactor setter below does for values of 0.1 or more.
            aReportImage.Location.Left = Location.Left;
            aReportImage.Location.Top = Location.Top;
            aReportImage.Size.Width = Size.Width;
            aReportImage.Size.Height = Size.Height;

            aReportImage.BorderStyle.Default = BorderStyle.Default;
            aReportImage.BorderStyle.Left = BorderStyle.Left;
            aReportImage.BorderStyle.Right = BorderStyle.Right;
            aReportImage.BorderStyle.Top = BorderStyle.Top;
            aReportImage.BorderStyle.Bottom = BorderStyle.Bottom;

            aReportImage.BorderWidth.Default = BorderWidth.Default;
            aReportImage.BorderWidth.Left = BorderWidth.Left;
            aReportImage.BorderWidth.Right = BorderWidth.Right;
            aReportImage.BorderWidth.Top = BorderWidth.Top;
            aReportImage.BorderWidth.Bottom = BorderWidth.Bottom;

            aReportImage.BorderColor.Default = BorderColor.Default;
            aReportImage.BorderColor.Left = BorderColor.Left;
            aReportImage.BorderColor.Right = BorderColor.Right;
            aReportImage.BorderColor.Top = BorderColor.Top;
            aReportImage.BorderColor.Bottom = BorderColor.Bottom;

            aReportImage.Sizing = Sizing;
            aReportImage.Source = Source;

            aReportImage.ZIndex = ZIndex;
            aReportImage.ShowOnGst = ShowOnGst;

            aReportImage.Padding.Left = Padding.Left;
            aReportImage.Padding.Right = Padding.Right;
            aReportImage.Padding.Top = Padding.Top;
            aReportImage.Padding.Bottom = Padding.Bottom;

            aReportImage.GroupID = GroupID;

            // Assigned last so that its setter's UpdateLocation and UpdateSize see the copied
            // millimetre values; its UpdateImage is still skipped because the flag is cleared only
            // afterwards.
            aReportImage.RatioFactor = RatioFactor;

            aReportImage.mIsInCloneProcess = false;

            mIsInCloneProcess = false;  //becasue update image need so much time

            return aReportImage;
        }

        //assign new value to a object
        public void UpdateAttributes(ReportImage aReportImage)
        {
            // Copies every setting from aReportImage onto this control, in the same order as
            // Clone. Unlike Clone, no flag suppresses image loading, so each of the Value, Sizing
            // and RatioFactor setters below reloads the picture.
            printonpage = aReportImage.printonpage;
            Name = aReportImage.Name;
            // The picture loads here with the current size and ratio, before the new size is
            // copied; the later Sizing and RatioFactor assignments reload it with the copied
            // values.
            Value = aReportImage.Value;

            Location.Left = aReportImage.Location.Left;
            Location.Top = aReportImage.Location.Top;
            Size.Width = aReportImage.Size.Width;
            Size.Height = aReportImage.Size.Height;

            BorderStyle.Default = aReportImage.BorderStyle.Default;
            BorderStyle.Left = aReportImage.BorderStyle.Left;
            BorderStyle.Right = aReportImage.BorderStyle.Right;
            BorderStyle.Top = aReportImage.BorderStyle.Top;
            BorderStyle.Bottom = aReportImage.BorderStyle.Bottom;

            BorderWidth.Default = aReportImage.BorderWidth.Default;
            BorderWidth.Left = aReportImage.BorderWidth.Left;
            BorderWidth.Right = aReportImage.BorderWidth.Right;
            BorderWidth.Top = aReportImage.BorderWidth.Top;
            BorderWidth.Bottom = aReportImage.BorderWidth.Bottom;

            BorderColor.Default = aReportImage.BorderColor.Default;
            BorderColor.Left = aReportImage.BorderColor.Left;
            BorderColor.Right = aReportImage.BorderColor.Right;
            BorderColor.Top = aReportImage.BorderColor.Top;
            BorderColor.Bottom = aReportImage.BorderColor.Bottom;

            // Also resets BackgroundImageLayout and reloads the picture, now with the copied Width
            // and Height.
            Sizing = aReportImage.Sizing;
            Source = aReportImage.Source;

            ZIndex = aReportImage.ZIndex;
            ShowOnGst = aReportImage.ShowOnGst;

            Padding.Left = aReportImage.Padding.Left;
            Padding.Right = aReportImage.Padding.Right;
            Padding.Top = aReportImage.Padding.Top;
            Padding.Bottom = aReportImage.Padding.Bottom;

            GroupID = aReportImage.GroupID;

            // For values of 0.1 or more, this re-applies location and size in pixels and reloads
            // the picture a final time.
            RatioFactor = aReportImage.RatioFactor;
        }
        #endregion


        #region --BorderAppearance--
        [Category("Border"), ReadOnly(false)]
        public BorderColorClass BorderColor { get { return mBorderColorProp; } set { mBorderColorProp = value; } }


        [Category("Border"), ReadOnly(false), Browsable(true)]
        public BorderStyleClass BorderStyle { get { return mBorderStyle; } set { mBorderStyle = value; } }


        [Category("Border"), ReadOnly(false), Description("Measurement in pt")]
        public BorderWidthClass BorderWidth { get { return mBorderWidth; } set { mBorderWidth = value; } }
        #endregion

        #region --Data--
        [Category("General"), ReadOnly(false), Browsable(false)]
        public MIMETypeEnum MIMEType { get { return mMIMEType; } set { mMIMEType = value; } }

        [Browsable(true), ReadOnly(false), Category("General"), DefaultValue(0)]
        public new String Name { get { return base.Name; } set { base.Name = value; } }

        [Category("General"), ReadOnly(false), Browsable(false)]
        public SourceEnum Source { get { return mSource; } set { mSource = value; } }

        [Category("General"), ReadOnly(false), Browsable(false)]
        public String ToolTip { get { return mToolTip; } set { mToolTip = value; } }

        /// <summary>
        /// Holds the picture reference text, either of the form Image("name") or containing one of
        /// Image1 to Image4; every assignment reloads the picture.
        /// </summary>
        [Editor(typeof(ValueEditor), typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(ExpandableObjectConverter)), ReadOnly(false), Category("General")]
        public String Value
        {
            get
            {
                return mValue;
            }
            set
            {
                mValue = value;
                // A null value makes UpdateImage fail on its Contains call, so callers pass an
                // empty string for no picture, as mValue starts.
                UpdateImage(value);
            }
        }



        /// <summary>
        /// Chooses the .jpg to show from the text in aValue, disposes the current background image,
        /// and installs a freshly scaled copy. The Image("…") form names the file directly;
        /// otherwise the first of Image1 to Image4 found picks a file name from GlobalEditorValue.
        /// </summary>
        public void UpdateImage(string aValue)
        {
            if (mIsInCloneProcess == false)
            {
                // The quoted form takes priority, so a value such as Image("Image2") loads the
                // file named Image2, not the GDocumentImage2 file.
                if (aValue.Contains("Image(\""))
                {
                    if (base.BackgroundImage != null)
                    {
                        // The old bitmap is disposed before replacement to release its GDI
                        // resources, and GC.Collect then reclaims managed memory at once, since
                        // reloads can happen on every resize.
                        base.BackgroundImage.Dispose();
                        GC.Collect();
                    }

                    Image l_BackImage;

                    // Takes the text between the first (" and the first ") that follows. For
                    // Image("Logo") that is Logo, giving sConfigPath\CompanyImage\Logo.jpg. If ")
                    // is missing, the computed length is negative and Substring throws.
                    string lFilePath = CurrentAccess.sConfigPath + "\\CompanyImage\\" + (aValue.Substring(aValue.IndexOf("(\"") + 2, aValue.IndexOf("\")") - (aValue.IndexOf("(\"") + 2))) + ".jpg";

                    if (File.Exists(lFilePath))
                    {
                        l_BackImage = GetBackImage(lFilePath);
                        base.BackgroundImage = l_BackImage;

                    }
                    else
                    {
                        // A missing file clears the picture, as in the other branch.
                        base.BackgroundImage = null;
                        // Reports the missing file by its bare name plus .jpg, not the full path.
                        MessageBox.Show(aValue.Substring(aValue.IndexOf("(\"") + 2, aValue.IndexOf("\")") - (aValue.IndexOf("(\"") + 2)) + ".jpg image is not found in your system!");
                    }
                }
                else
                {
                    if (base.BackgroundImage != null)
                    {
                        base.BackgroundImage.Dispose();
                        GC.Collect();
                    }
                    Image l_BackImage = null;
                    // Checked in this order and only the first match is used; a value containing
                    // both Image1 and Image3 loads GDocumentImage1. Any text containing Image1,
                    // such as Image10, also matches here.
                    if (aValue.Contains("Image1"))
                    {
                        string lFilePath = CurrentAccess.sConfigPath + "\\CompanyImage\\" + GlobalEditorValue.GDocumentImage1 + ".jpg";
                        if (File.Exists(lFilePath))
                        {
                            l_BackImage = GetBackImage(lFilePath);
                        }
                    }
                    else if (aValue.Contains("Image2"))
                    {
                        string lFilePath = CurrentAccess.sConfigPath + "\\CompanyImage\\" + GlobalEditorValue.GDocumentImage2 + ".jpg";
                        if (File.Exists(lFilePath))
                        {
                            l_BackImage = GetBackImage(lFilePath);
                        }
                    }
                    else if (aValue.Contains("Image3"))
                    {
                        string lFilePath = CurrentAccess.sConfigPath + "\\CompanyImage\\" + GlobalEditorValue.GDocumentImage3 + ".jpg";
                        if (File.Exists(lFilePath))
                        {
                            l_BackImage = GetBackImage(lFilePath);
                        }
                    }
                    else if (aValue.Contains("Image4"))
                    {
                        string lFilePath = CurrentAccess.sConfigPath + "\\CompanyImage\\" + GlobalEditorValue.GDocumentImage4 + ".jpg";
                        if (File.Exists(lFilePath))
                        {
                            l_BackImage = GetBackImage(lFilePath);
                        }
                    }

                    // Null when no pattern matched or the chosen file does not exist, which leaves
                    // the control without a picture and shows no message.
                    base.BackgroundImage = l_BackImage;
                }
            }
        }

        /// <summary>
        /// Loads the file and returns a new bitmap sized for the current Sizing mode.
        /// FitProportional fits the image inside the control's pixel box while keeping its aspect
        /// ratio; every other mode keeps the image's own pixel size scaled only by RatioFactor, and
        /// the layout chosen in UpdateImageBackgroundLayout decides how it is shown.
        /// </summary>
        private Image GetBackImage(string l_FilePath)
        {
            Image l_iBackImage;

            // Target box in pixels; reading Size also runs UpdateSize, so the control's pixel
            // bounds are refreshed first.
            int lFormatedWidth = Convert.ToInt32(mUnit.UnitConvertTo(Size.Width * mRatioFactor, UnitTypes.Mm, UnitTypes.Px).Value);
            int lFormatedHeight = Convert.ToInt32(mUnit.UnitConvertTo(Size.Height * mRatioFactor, UnitTypes.Mm, UnitTypes.Px).Value);
            int lNewHeight = 0;
            int lNewWidth = 0;

            using (FileStream aImgFile = new FileStream(l_FilePath, FileMode.Open, FileAccess.Read))
            {
                // This first load is only used to read the source width and height.
                l_iBackImage = Image.FromStream(aImgFile);
            }

            if (mSizing == SizingEnum.FitProportional)
            {
                float lRatio = 0;
                float lWidthRatio = 0;
                float lHeightRatio = 0;

                lWidthRatio = (float)lFormatedWidth / (float)l_iBackImage.Width;
                lHeightRatio = (float)lFormatedHeight / (float)l_iBackImage.Height;
                // The smaller ratio is chosen so both sides fit. Box 200×100 with a 400×400 image
                // gives width ratio 0.5 and height ratio 0.25, so the height becomes 100 and the
                // width 400 × 0.25 = 100.
                if (lHeightRatio < lWidthRatio)
                {
                    lRatio = lHeightRatio;
                    lNewHeight = lFormatedHeight;
                    lNewWidth = JALRABEXConvert.ToInt32((l_iBackImage.Width * lRatio));
                }
                else
                {
                    lRatio = lWidthRatio;
                    lNewHeight = JALRABEXConvert.ToInt32(l_iBackImage.Height * lRatio);
                    lNewWidth = lFormatedWidth;
                }
            }
            else
            {
                // Here the box size is ignored; a 300×150 image at RatioFactor 0.5 becomes 150×75.
                lNewHeight = Convert.ToInt32((decimal)l_iBackImage.Height * mRatioFactor);
                lNewWidth = Convert.ToInt32((decimal)l_iBackImage.Width * mRatioFactor);
            }

            // The file is opened again, and the image is drawn into a new Bitmap inside this
            // block. An image created by Image.FromStream needs its stream kept open, so copying
            // into an independent bitmap lets the stream close safely while the returned bitmap
            // stays valid.
            using (FileStream aImgFile = new FileStream(l_FilePath, FileMode.Open, FileAccess.Read))
            {
                // A width or height of zero, such as from a zero-sized control under
                // FitProportional, makes the Bitmap constructor throw.
                Bitmap l_iBackImageResized = new Bitmap(lNewWidth, lNewHeight);
                using (Graphics gfx = Graphics.FromImage(l_iBackImageResized))
                {
                    gfx.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    gfx.DrawImage(Image.FromStream(aImgFile), 0, 0, lNewWidth, lNewHeight);
                }

                return l_iBackImageResized;
            }
        }
        #endregion

        #region --Position & Size--
        [Category("Position"), ReadOnly(false), Description("Measurement in mm"), TypeConverter(typeof(PropertySorter))]
        public LocationClass Location
        {
            get { return mLocation; }
            // Clamps the incoming value in place, not in a copy, then stores that same object.
            // Negative coordinates become 0, and a coordinate past the parent's right or bottom
            // edge, converted to millimetres at the current scale, is pulled back by the control's
            // width or height. For example, with the edge at 100 mm and width 30, Left 120 becomes
            // 70.
            set
            {
                if (value.Left < 0) { value.Left = 0; }
                if (value.Top < 0) { value.Top = 0; }

                if (Parent != null)
                {
                    if (value.Left > (mUnit.UnitConvertTo(Parent.Bounds.Right, UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor)) { value.Left = (mUnit.UnitConvertTo(Parent.Bounds.Right, UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor) - Size.Width; }
                    if (value.Top > (mUnit.UnitConvertTo(Parent.Bounds.Bottom, UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor)) { value.Top = (mUnit.UnitConvertTo(Parent.Bounds.Bottom, UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor) - Size.Height; }
                }

                mLocation = value;
                UpdateLocation();
            }
        }

        /// <summary>
        /// Applies the same clamps to mLocation, which lets in-place edits like Location.Left = x
        /// be corrected, and then writes the pixel position.
        /// </summary>
        public void UpdateLocation()
        {
            if (mLocation.Left < 0) mLocation.Left = 0;
            if (mLocation.Top < 0) mLocation.Top = 0;

            if (Parent != null)
            {
                if (mLocation.Left > (mUnit.UnitConvertTo(Parent.Bounds.Right, UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor))
                {
                    mLocation.Left = (mUnit.UnitConvertTo(Parent.Bounds.Right, UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor) - Size.Width;
                }
                if (mLocation.Top > (mUnit.UnitConvertTo(Parent.Bounds.Bottom, UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor))
                {
                    mLocation.Top = (mUnit.UnitConvertTo(Parent.Bounds.Bottom, UnitTypes.Px, UnitTypes.Mm).Value / mRatioFactor) - Size.Height;
                }
            }

            // Cleared so that the OnLocationChanged raised by the write below does not convert the
            // rounded pixels back and overwrite mLocation.
            mIsSizeChange = false;
            // Left is rounded to two decimals, converted, reduced by 1 pixel, then scaled. At
            // RatioFactor 2, a left that converts to 51 pixels gives (51 − 1) × 2 = 100.
            base.Location = new Point(
                  (int)Math.Round((mUnit.UnitConvertTo(Math.Round(mLocation.mLeft, 2), UnitTypes.Mm, UnitTypes.Px).Value - 1) * mRatioFactor),
                  (int)Math.Round(mUnit.UnitConvertTo(mLocation.mTop, UnitTypes.Mm, UnitTypes.Px).Value * mRatioFactor));
            mIsSizeChange = true;
        }


        [Category("Position"), ReadOnly(false), Description("Measurement in mm"), TypeConverter(typeof(PropertySorter))]
        public SizeClass Size
        {
            // Each read re-applies mSize to the pixel size. An in-place edit like Size.Width = x
            // therefore reaches the control on the next read or UpdateSize call, not at once.
            get
            {
                UpdateSize();
                return mSize;
            }
            set
            {
                mSize = value;
                UpdateSize();
            }

        }

        /// <summary>
        /// Writes the millimetre size as pixels, rounding up so the picture is not cut by a partial
        /// pixel. mIsSizeChange is cleared around the write so OnSizeChanged does not convert back.
        /// </summary>
        public void UpdateSize()
        {
            mIsSizeChange = false;
            // One extra pixel is added to the width only, matching the −1 in OnSizeChanged. A
            // width of 99.2 pixels at RatioFactor 1 gives Ceiling(100.2) = 101.
            base.Size = new Size(
                 (int)Math.Ceiling((mUnit.UnitConvertTo(mSize.Width, UnitTypes.Mm, UnitTypes.Px).Value + 1) * mRatioFactor),
                 (int)Math.Ceiling(mUnit.UnitConvertTo(mSize.Height, UnitTypes.Mm, UnitTypes.Px).Value * mRatioFactor));
            mIsSizeChange = true;
        }
        [Browsable(false)]
        public decimal RatioFactor
        {
            get { return mRatioFactor; }
            set
            {
                // A value below 0.1 is raised to 0.1, but in that case location, size and picture
                // are not re-applied; they follow at the next update call.
                if (value < 0.1M)
                {
                    mRatioFactor = .1M;
                }
                else
                {
                    mRatioFactor = value;
                    UpdateLocation();
                    UpdateSize();
                    UpdateImage(mValue);  //update the Image in circumstances
                }
            }
        }

        [Category("Alignment"), ReadOnly(false), Description("Measurement in mm"), TypeConverter(typeof(PropertySorter))]
        public PaddingClass Padding { get { return mPadding; } set { mPadding = value; } }

        /// <summary>
        /// Setting it first picks the background layout for the mode and then reloads the picture,
        /// because GetBackImage scales differently for FitProportional.
        /// </summary>
        [Category("Size"), ReadOnly(false)]
        public SizingEnum Sizing { get { return mSizing; } set { mSizing = value; UpdateImageBackgroundLayout(); UpdateImage(mValue); } }

        /// <summary>
        /// Maps each Sizing mode to a background layout. Fit stretches the bitmap over the control;
        /// the other three draw it at the top-left in its own size, clipped by the control, which
        /// for FitProportional is already scaled to fit. Any other value leaves the layout
        /// unchanged.
        /// </summary>
        private void UpdateImageBackgroundLayout()
        {
            // Parsing the enum's own name gives back the same value, so each test compares mSizing
            // directly.
            if ((SizingEnum)Enum.Parse(typeof(SizingEnum), mSizing.ToString()) == SizingEnum.AutoSize)
            {
                base.BackgroundImageLayout = ImageLayout.None;
            }
            else if ((SizingEnum)Enum.Parse(typeof(SizingEnum), mSizing.ToString()) == SizingEnum.Fit)
            {
                base.BackgroundImageLayout = ImageLayout.Stretch;
            }
            else if ((SizingEnum)Enum.Parse(typeof(SizingEnum), mSizing.ToString()) == SizingEnum.FitProportional)
            {
                base.BackgroundImageLayout = ImageLayout.None;
            }
            else if ((SizingEnum)Enum.Parse(typeof(SizingEnum), mSizing.ToString()) == SizingEnum.Clip)
            {
                base.BackgroundImageLayout = ImageLayout.None;
            }


        }
        #endregion

        #region --Visibility--
        [Category("Visibility"), ReadOnly(false), Browsable(false)]
        public bool Hidden { get { return mHidden; } set { mHidden = value; } }
        #endregion


        #region --Category--
        [Category("General"), ReadOnly(false), DefaultValue("All"), TypeConverter(typeof(PrintOnPageConverter))]
        public string PrintOnPage
        {
            get { return printonpage; }
            set { printonpage = value; }
        }


        [Category("Other"), ReadOnly(false)]
        public int ZIndex { get { return mZIndex; } set { mZIndex = value; } }



        [Category("General"), ReadOnly(false), DefaultValue("All"), TypeConverter(typeof(ShowOnGstConverter))]
        public string ShowOnGst
        {
            get { return showongst; }
            set { showongst = value; }
        }



        [Category("General"), ReadOnly(false)]
        public int GroupID { get { return mGroupID; } set { mGroupID = value; } }
        #endregion

        #region --Save Xml--
        /// <summary>
        /// Builds one self-closing Image element by string concatenation. Positions and sizes are
        /// written in centimetres, colours as HTML colour strings and enums by name. Defaults are
        /// left out where convertXmlToProperty resets to them, so the pair round-trips.
        /// </summary>
        public string convertPropertyToXml()
        {
            string xmlSTPPropertyData = "<Image ";

            // Left out when "All", which convertXmlToProperty restores before reading attributes.
            if (printonpage != "All") xmlSTPPropertyData = xmlSTPPropertyData + "PrintOnPage=\"" + printonpage + "\" ";
            if (showongst != "All") xmlSTPPropertyData = xmlSTPPropertyData + "ShowOnGst=\"" + showongst + "\" ";

            xmlSTPPropertyData = xmlSTPPropertyData + "Name=\"" + this.Name + "\" ";
            // The value is mapped through ConvertEditorValue before it is written, and
            // convertXmlToProperty applies the reverse mapping, then it is escaped for use inside
            // a double-quoted attribute.
            xmlSTPPropertyData = xmlSTPPropertyData + "Value=\"" + convertStringToXml(ConvertEditorValue.ConvertXmlValueToName(this.mValue)) + "\" ";
            // Millimetres are stored as centimetres; the reader converts them back from Cm to Mm.
            xmlSTPPropertyData = xmlSTPPropertyData + "Top=\"" + mUnit.UnitConvertTo(Location.mTop, UnitTypes.Mm, UnitTypes.Cm).ToString() + "\" ";
            xmlSTPPropertyData = xmlSTPPropertyData + "Left=\"" + mUnit.UnitConvertTo(Location.mLeft, UnitTypes.Mm, UnitTypes.Cm).ToString() + "\" ";
            xmlSTPPropertyData = xmlSTPPropertyData + "Height=\"" + mUnit.UnitConvertTo(Size.Height, UnitTypes.Mm, UnitTypes.Cm).ToString() + "\" ";
            xmlSTPPropertyData = xmlSTPPropertyData + "Width=\"" + mUnit.UnitConvertTo(Size.Width, UnitTypes.Mm, UnitTypes.Cm).ToString() + "\" ";


            xmlSTPPropertyData = xmlSTPPropertyData + "BorderStyle.Default=\"" + this.BorderStyle.Default.ToString() + "\" ";
            xmlSTPPropertyData = xmlSTPPropertyData + "BorderStyle.Left=\"" + this.BorderStyle.Left.ToString() + "\" ";
            xmlSTPPropertyData = xmlSTPPropertyData + "BorderStyle.Right=\"" + this.BorderStyle.Right.ToString() + "\" ";
            xmlSTPPropertyData = xmlSTPPropertyData + "BorderStyle.Top=\"" + this.BorderStyle.Top.ToString() + "\" ";
            xmlSTPPropertyData = xmlSTPPropertyData + "BorderStyle.Bottom=\"" + this.BorderStyle.Bottom.ToString() + "\" ";


            xmlSTPPropertyData = xmlSTPPropertyData + "BorderWidth.Default=\"" + this.mBorderWidth.Default.ToString() + "\" ";
            xmlSTPPropertyData = xmlSTPPropertyData + "BorderWidth.Left=\"" + this.mBorderWidth.Left.ToString() + "\" ";
            xmlSTPPropertyData = xmlSTPPropertyData + "BorderWidth.Right=\"" + this.mBorderWidth.Right.ToString() + "\" ";
            xmlSTPPropertyData = xmlSTPPropertyData + "BorderWidth.Top=\"" + this.mBorderWidth.Top.ToString() + "\" ";
            xmlSTPPropertyData = xmlSTPPropertyData + "BorderWidth.Bottom=\"" + this.mBorderWidth.Bottom.ToString() + "\" ";


            // ColorTranslator.ToHtml writes known colours by name and others as #RRGGBB;
            // ConvertStringToColor reads either form back.
            xmlSTPPropertyData = xmlSTPPropertyData + "BorderColor.Default=\"" + HexConverter(this.mBorderColorProp.Default) + "\" ";
            xmlSTPPropertyData = xmlSTPPropertyData + "BorderColor.Left=\"" + HexConverter(this.mBorderColorProp.Left) + "\" ";
            xmlSTPPropertyData = xmlSTPPropertyData + "BorderColor.Right=\"" + HexConverter(this.mBorderColorProp.Right) + "\" ";
            xmlSTPPropertyData = xmlSTPPropertyData + "BorderColor.Top=\"" + HexConverter(this.mBorderColorProp.Top) + "\" ";
            xmlSTPPropertyData = xmlSTPPropertyData + "BorderColor.Bottom=\"" + HexConverter(this.mBorderColorProp.Bottom) + "\" ";

            xmlSTPPropertyData = xmlSTPPropertyData + "Sizing=\"" + this.Sizing.ToString() + "\" ";
            xmlSTPPropertyData = xmlSTPPropertyData + "Source=\"" + this.Source.ToString() + "\" ";

            // Left out at 0, the value convertXmlToProperty sets before reading, so a missing
            // attribute loads back as 0.
            if (ZIndex != 0) xmlSTPPropertyData = xmlSTPPropertyData + "ZIndex=\"" + this.ZIndex.ToString() + "\" ";

            xmlSTPPropertyData = xmlSTPPropertyData + "GroupID=\"" + this.GroupID.ToString() + "\" ";

            xmlSTPPropertyData = xmlSTPPropertyData + "/>";

            return xmlSTPPropertyData;
        }

        /// <summary>
        /// Applies each attribute of node by name, in document order. Names not listed are ignored,
        /// and an absent attribute leaves its setting as it was, except PrintOnPage and ZIndex,
        /// which are reset first. Location and Size are edited in place and applied by the two
        /// Update calls at the end.
        /// </summary>
        public void convertXmlToProperty(System.Xml.XmlNode node)
        {
            // These match the defaults that convertPropertyToXml omits, so a missing attribute
            // reads back as the saved value.
            printonpage = "All";
            ZIndex = 0;

            foreach (System.Xml.XmlAttribute attr in node.Attributes)
            {
                switch (attr.Name)
                {

                    case "PrintOnPage":
                        PrintOnPage = attr.Value;
                        break;

                    case "ShowOnGst":
                        ShowOnGst = attr.Value;
                        break;

                    case "Name":
                        Name = attr.Value;
                        break;

                    case "Value":
                        // The setter loads the picture at once, using whatever size is set at that
                        // point; a later Width, Height or Sizing attribute changes that, but only
                        // Sizing reloads it.
                        Value = ConvertEditorValue.ConvertXmlNameToValue(attr.Value);
                        break;

                    case "Top":
                        // Assigned into the Location object, so the setter's clamping is skipped;
                        // UpdateLocation at the end clamps and positions it.
                        Location.Top = mUnit.UnitConvertTo(JALRABEXConvert.ToDecimal(attr.Value), UnitTypes.Cm, UnitTypes.Mm).Value;
                        break;

                    case "Left":
                        Location.Left = mUnit.UnitConvertTo(JALRABEXConvert.ToDecimal(attr.Value), UnitTypes.Cm, UnitTypes.Mm).Value;
                        break;

                    case "Height":
                        // Rounded to two decimals in millimetres; reading Size here runs
                        // UpdateSize before the new value is stored.
                        Size.Height = Math.Round(mUnit.UnitConvertTo(JALRABEXConvert.ToDecimal(attr.Value), UnitTypes.Cm, UnitTypes.Mm).Value, 2);
                        break;

                    case "Width":
                        Size.Width = Math.Round(mUnit.UnitConvertTo(JALRABEXConvert.ToDecimal(attr.Value), UnitTypes.Cm, UnitTypes.Mm).Value, 2);
                        break;


                    case "BorderStyle.Default":
                        this.BorderStyle.Default = attr.Value;
                        break;
                    case "BorderStyle.Left":
                        this.BorderStyle.Left = attr.Value;
                        break;
                    case "BorderStyle.Right":
                        this.BorderStyle.Right = attr.Value;
                        break;
                    case "BorderStyle.Top":
                        this.BorderStyle.Top = attr.Value;
                        break;
                    case "BorderStyle.Bottom":
                        this.BorderStyle.Bottom = attr.Value;
                        break;


                    case "BorderWidth.Default":
                        this.BorderWidth.Default = attr.Value.ToString();
                        break;
                    case "BorderWidth.Left":
                        this.BorderWidth.Left = attr.Value.ToString();
                        break;
                    case "BorderWidth.Right":
                        this.BorderWidth.Right = attr.Value.ToString();
                        break;
                    case "BorderWidth.Top":
                        this.BorderWidth.Top = attr.Value.ToString();
                        break;
                    case "BorderWidth.Bottom":
                        this.BorderWidth.Bottom = attr.Value.ToString();
                        break;


                    case "BorderColor.Default":
                        this.BorderColor.Default = ConvertStringToColor(attr.Value);
                        break;
                    case "BorderColor.Left":
                        this.BorderColor.Left = ConvertStringToColor(attr.Value);
                        break;
                    case "BorderColor.Right":
                        this.BorderColor.Right = ConvertStringToColor(attr.Value);
                        break;
                    case "BorderColor.Top":
                        this.BorderColor.Top = ConvertStringToColor(attr.Value);
                        break;
                    case "BorderColor.Bottom":
                        this.BorderColor.Bottom = ConvertStringToColor(attr.Value);
                        break;


                    case "Sizing":
                        // Enum.Parse throws ArgumentException for a name that is not a SizingEnum
                        // member.
                        Sizing = (SizingEnum)Enum.Parse(typeof(SizingEnum), attr.Value);
                        break;

                    case "Source":
                        Source = (SourceEnum)Enum.Parse(typeof(SourceEnum), attr.Value);
                        break;

                    case "ZIndex":
                        ZIndex = JALRABEXConvert.ToInt32(attr.Value);
                        break;

                    case "GroupID":
                        GroupID = JALRABEXConvert.ToInt32(attr.Value);
                        break;

                }
            }

            // Applies the in-place Location and Size edits to the pixel bounds. With mIsSizeChange
            // cleared during the writes, the picture is not reloaded here.
            UpdateLocation();
            UpdateSize();
        }


        /// <summary>
        /// Escapes the five XML special characters so the text can sit inside a quoted attribute.
        /// </summary>
        string convertStringToXml(string sValue)
        {
            string lNewString = sValue;
            // The ampersand is replaced first; otherwise the & inside entities added later would
            // be escaped again, turning a< into a&amp;lt; instead of a&lt;.
            lNewString = lNewString.Replace("&", "&amp;");
            lNewString = lNewString.Replace("\"", "&quot;");
            lNewString = lNewString.Replace(">", "&gt;");
            lNewString = lNewString.Replace("<", "&lt;");
            lNewString = lNewString.Replace("'", "&apos;");

            return lNewString;
        }
        #endregion


        /// <summary>
        /// Returns the HTML form used for the border colours in the XML; for an empty colour
        /// ColorTranslator.ToHtml returns an empty string.
        /// </summary>
        public string HexConverter(System.Drawing.Color c)
        {
            return System.Drawing.ColorTranslator.ToHtml(c);
        }
        
        /// <summary>
        /// Formats the colour as RGB(r,g,b), such as RGB(255,0,0) for pure red, and returns an
        /// empty string for an empty colour, since Color.Empty has no meaningful channels.
        /// </summary>
        public string RGBConverter(System.Drawing.Color c)
        {
            if (!c.IsEmpty)
                return "RGB(" + c.R.ToString() + "," + c.G.ToString() + "," + c.B.ToString() + ")";
            else
                return "";
        }

        /// <summary>
        /// Accepts colour names and #RRGGBB strings; an empty string yields Color.Empty, and
        /// unrecognised text makes ColorTranslator.FromHtml throw.
        /// </summary>
        public Color ConvertStringToColor(String aColorString)
        {

            return System.Drawing.ColorTranslator.FromHtml(aColorString);

        }


        #region --Dispose--
        /// <summary>
        /// Releases the designer container only when disposing from code, not from a finalizer,
        /// then lets Control release its own handle and resources.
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
        ///    Required method for Designer support - do not modify
        ///    the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        #endregion

    }
}
