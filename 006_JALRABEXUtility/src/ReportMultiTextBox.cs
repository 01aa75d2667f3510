/*
 * Holds the design-time settings of one multi-line report text box as properties for a property
 * grid. Each property is backed by a private field whose initializer gives its starting value.
 * Attributes decide how each one appears: Category groups them, Browsable(false) hides most of
 * them, and DefaultValue on several string settings marks the value the grid treats as unchanged.
 * Nested settings such as padding, borders, font and sort are separate objects created per
 * instance. Only RatioFactor applies logic in its setter.
 */
#region using

using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;

#endregion

namespace JALRABEX.Utility
{
    /// <summary>
    /// Summary description for ReportMultiTextBox.
    /// </summary>
    public class ReportMultiTextBox
    {
        #region Declaration

        #region Layout and Appearance

        #region Position and Size properties

        /// <summary>
        /// Each text box gets its own PaddingClass from this initializer, and the setter replaces
        /// the reference rather than copying the object.
        /// </summary>
        private PaddingClass mPadding = new PaddingClass();
        /// <summary>
        /// The initializer must stay equal to DefaultValue("Default"), because the grid shows a
        /// value in bold and offers Reset when it differs from that attribute.
        /// </summary>
        private string mtextalign = "Default";
        [Category("Alignment"), ReadOnly(false), TypeConverter(typeof(TextboxTextAlignConverter)), DefaultValue("Default")]
        public string TextAlign { get { return mtextalign; } set { mtextalign = value; } }
        [Category("Alignment"), ReadOnly(false)]
        public ReportVerticalAlign VerticalAlign { get; set; }
        [Category("Alignment"), ReadOnly(false), Description("Measurement in mm")]
        public PaddingClass Padding {
            get {
                return mPadding;
            }
            set { mPadding = value; }
        }
        #endregion

        #region Border properties

        private BorderColorClass mBorderColorProp = new BorderColorClass();
        [Category("Border"), ReadOnly(false)]
        public BorderColorClass BorderColor {
            get { return mBorderColorProp; }
            set { mBorderColorProp = value; }
        }

        private BorderStyleClass mBorderStyle = new BorderStyleClass();
        [Category("Border"), ReadOnly(false), Browsable(true)]
        public BorderStyleClass BorderStyle {
            get { return mBorderStyle; }
            set { mBorderStyle = value; }
        }

        private BorderWidthClass mBorderWidth = new BorderWidthClass();
        [Category("Border"), ReadOnly(false), Description("Measurement in pt")]
        public BorderWidthClass BorderWidth {
            get { return mBorderWidth; }
            set { mBorderWidth = value; }
        }
        #endregion

        #region Fill
        /// <summary>
        /// Color.Empty means no fill colour has been chosen. This property is hidden, and the
        /// grid's BackgroundColor entry edits SecondColor instead.
        /// </summary>
        private Color mBackgroundColor = Color.Empty;
        [Category("Fill"), ReadOnly(false), Browsable(false)]
        public Color BackgroundColor {
            get { return mBackgroundColor; }
            set { mBackgroundColor = value; }
        }
        #endregion

        #region Background Image properties

        /// <summary>
        /// A separate BackgroundImageClass for each text box; assigning one instance to two boxes
        /// makes them share and edit the same object.
        /// </summary>
        private BackgroundImageClass mBackgroundImage = new BackgroundImageClass();
        [Category("Fill"), ReadOnly(false), Browsable(false)]
        public BackgroundImageClass BackgroundImage {
            get { return mBackgroundImage; }
            set { mBackgroundImage = value; }
        }

        #endregion
        #endregion
        #region Font

        /// <summary>
        /// The text colour starts as black.
        /// </summary>
        private Color mColor = Color.Black;
        [Category("Font"), ReadOnly(false)]
        public Color Color {
            get { return mColor; }
            set { mColor = value; }
        }

        // To enalbe alternate row colouring.
        private bool mUsedAlternateBackColor;
        [Category("BackgroundColor"), ReadOnly(false)]
        public bool UsedAlternateBackColor {
            get { return mUsedAlternateBackColor; }
            set { mUsedAlternateBackColor = value; }
        }

        /// <summary>
        /// Hidden and read-only in the grid, so it stays White unless code sets it.
        /// </summary>
        private Color mFirstColor = Color.White;
        [Category("BackgroundColor"), ReadOnly(true), Browsable(false)]
        public Color FirstColor { get { return mFirstColor; } set { mFirstColor = value; } }

        /// <summary>
        /// Shown in the grid as BackgroundColor within the BackgroundColor category, so edits there
        /// change this field and not the hidden Fill BackgroundColor.
        /// </summary>
        private Color mSecondColor = Color.White;
        [Category("BackgroundColor"), ReadOnly(false), DisplayName("BackgroundColor")]
        public Color SecondColor { get { return mSecondColor; } set { mSecondColor = value; } }

        /// <summary>
        /// A new FontClass, so the font starts as Arial at 8 pt and each text box edits its own
        /// font object.
        /// </summary>
        private FontClass mFont = new FontClass();
        [Category("Font"), ReadOnly(false)]
        public FontClass Font {
            get { return mFont; }
            set { mFont = value; }
        }

        #endregion

        #region General
        /// <summary>
        /// CanGrow, CanShrink and ToolTip are hidden from the grid and start as false, false and
        /// null.
        /// </summary>
        private bool mCanGrow;
        [Category("General"), ReadOnly(false), Browsable(false)]
        public bool CanGrow {
            get { return mCanGrow; } set { mCanGrow = value; }
        }

        private bool mCanShrink;
        [Category("General"), ReadOnly(false), Browsable(false)]
        public bool CanShrink {
            get { return mCanShrink; } set { mCanShrink = value; }
        }

        private string mToolTip;
        [Category("General"), ReadOnly(false), Browsable(false)]
        public string ToolTip {
            get { return mToolTip; } set { mToolTip = value; }
        }
        #endregion

        #region Interactive Sort

        /// <summary>
        /// Has its own UserSortClas, whose three strings start as null.
        /// </summary>
        private UserSortClas mUserSort = new UserSortClas();
        [Category("Interactive Sort"), ReadOnly(false), Browsable(false)]
        public UserSortClas UserSort { get { return mUserSort; } set { mUserSort = value; } }

        #endregion

        #region Lists

        /// <summary>
        /// The list settings are hidden; the level starts at 0 and the style at the enum's zero
        /// value.
        /// </summary>
        private int mListLevel;
        [Category("Lists"), ReadOnly(false), Browsable(false)]
        public int ListLevel { get { return mListLevel; } set { mListLevel = value; } }

        private ListStyleEnum mListStyle;
        [Category("Lists"), ReadOnly(false), Browsable(false)]
        public ListStyleEnum ListStyle { get { return mListStyle; } set { mListStyle = value; } }

        #endregion

        #region localization

        private CalendarTypeEnum mCalendar;
        [Category("Localization"), ReadOnly(false), Browsable(false)]
        public CalendarTypeEnum Calendar { get { return mCalendar; } set { mCalendar = value; } }

        private DirectionEnum mDirections;
        [Category("Localization"), ReadOnly(false), Browsable(false)]
        public DirectionEnum Directions { get { return mDirections; } set { mDirections = value; } }

        private string mLabelLocID;
        [Category("Localization"), ReadOnly(false), Browsable(false)]
        public string LabelLocID { get { return mLabelLocID; } set { mLabelLocID = value; } }

        /// <summary>
        /// Starts as null and nothing here supplies a culture, so readers must handle a missing
        /// language.
        /// </summary>
        private System.Globalization.CultureInfo mLanguage;
        [Category("Localization"), ReadOnly(false), Browsable(false)]
        public System.Globalization.CultureInfo Language { get { return mLanguage; } set { mLanguage = value; } }

        private string mNumeralLanguage;
        [Category("Localization"), ReadOnly(false), Browsable(false)]
        public string NumeralLanguage { get { return mNumeralLanguage; } set { mNumeralLanguage = value; } }

        private int mNumeralVariant;
        [Category("Localization"), ReadOnly(false), Browsable(false)]
        public int NumeralVariant { get { return mNumeralVariant; } set { mNumeralVariant = value; } }

        private string mValueLocID;
        [Category("Localization"), ReadOnly(false), Browsable(false)]
        public string ValueLocID { get { return mValueLocID; } set { mValueLocID = value; } }

        private WritingModeEnum mWritingMode;
        [Category("Localization"), ReadOnly(false), Browsable(false)]
        public WritingModeEnum WritingMode { get { return mWritingMode; } set { mWritingMode = value; } }

        #endregion

        #region Number

        private string mFormat;
        [Category("Number"), ReadOnly(false), Browsable(false)]
        public string Format { get { return mFormat; } set { mFormat = value; } }
        #endregion

        #region Other
        private string mBookmark;
        [Category("Other"), ReadOnly(false), Browsable(false)]
        public string Bookmark { get { return mBookmark; } set { mBookmark = value; } }

        private bool mKeepTogether;
        [Category("Other"), ReadOnly(false), Browsable(false)]
        public bool KeepTogether { get { return mKeepTogether; } set { mKeepTogether = value; } }

        /// <summary>
        /// Starts at 1.0, and the setter clamps from below only: 0.05, 0 and -2 are stored as 0.1,
        /// while 0.1 and 250 are kept as given.
        /// </summary>
        private decimal mRatioFactor = 1.0M;
        [Browsable(false)]
        public decimal RatioFactor {
            get { return mRatioFactor; }
            set {
                if (value < 0.1M) {
                    mRatioFactor = 0.1M;
                } else {
                    mRatioFactor = value;
                }
            }
        }


        #endregion
        #region Visibility

        private bool mHidden;
        [Category("Visibility"), ReadOnly(false), Browsable(false)]
        public bool Hidden { get { return mHidden; } set { mHidden = value; } }

        #endregion
        #region Position

        /// <summary>
        /// Starts at 1 and is visible under Other, although it sits in the Position region.
        /// </summary>
        private int mZIndex = 1;
        [Category("Other"), ReadOnly(false)]
        public int ZIndex { get { return mZIndex; } set { mZIndex = value; } }

        #endregion
        #region General continue...

        /// <summary>
        /// As with TextAlign, each initializer here must match its DefaultValue so that the grid's
        /// bold display and Reset behave; PrintOnPage and ShowOnGst both start at All.
        /// </summary>
        private string printonpage = "All";
        [Category("General"), ReadOnly(false), TypeConverter(typeof(PrintOnPageConverter)), DefaultValue("All")]
        public string PrintOnPage {
            get { return printonpage; }
            set { printonpage = value; }
        }

        private string showongst = "All";
        [Category("General"), ReadOnly(false), TypeConverter(typeof(ShowOnGstConverter)), DefaultValue("All")]
        public string ShowOnGst {
            get { return showongst; }
            set { showongst = value; }
        }

        /// <summary>
        /// Stored as a string starting at No, not as a bool, with YesNoBoleanConverter attached for
        /// the grid.
        /// </summary>
        private string localgstitem = "No";
        [Category("General"), ReadOnly(false), TypeConverter(typeof(YesNoBoleanConverter)), DefaultValue("No")]
        public string LocalGstItem {
            get { return localgstitem; }
            set { localgstitem = value; }
        }

        /// <summary>
        /// Hidden from the grid, so only code changes it from No.
        /// </summary>
        private string bordergraphic = "No";
        [Category("Border"), ReadOnly(false), Browsable(false), TypeConverter(typeof(YesNoBoleanConverter)), DefaultValue("No")]
        public string BorderGraphic {
            get { return bordergraphic; }
            set { bordergraphic = value; }
        }

        /// <summary>
        /// Hidden from the grid and false until code sets it.
        /// </summary>
        private bool mIsAutoHeight = false;
        [Category("Alignment"), ReadOnly(false), Browsable(false)]
        public bool IsAutoHeight { get { return mIsAutoHeight; } set { mIsAutoHeight = value; } }

        /// <summary>
        /// Starts at 0 and can be edited in the grid under General.
        /// </summary>
        private int mGroupID = 0;
        [Category("General"), ReadOnly(false)]
        public int GroupID { get { return mGroupID; } set { mGroupID = value; } }

        #endregion

        #endregion
    }
}
