/*
 * Declares the shared enums and interfaces for the utility layer. The enums cover report and text
 * formatting, calendars, units, image MIME types, NorsaVex scopes and datapost queries, and
 * message-box options. The interfaces declare the calls that forms and user controls provide for
 * display setup, report layout, grid editing, document import and reversible commands. Except
 * where a member is given a number, each enum numbers its members from 0 in the order they are
 * declared, so reordering members changes their stored values.
 */
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using System.Drawing;
using System.ComponentModel;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Default is member 0, so a field of this type that is never assigned reads as Default; the
    /// same holds for every other enum here whose first member is Default.
    /// </summary>
    public enum BackgroundRepeatEnum
    {
        Default,
        Repeat,
        RepeatX,
        RepeatY,
        Clip
    }

    public enum CalendarTypeEnum
    {
        Default,
        Gregorian,
        GregorianArabic,
        GregorianMiddleEastFrench,
        GregorianTransliteratedEnglish,
        GregorianTransliteratedFrench,
        GregorianUSEnglish,
        Hebrew,
        Hijri,
        Japanese,
        Korean,
        Taiwan,
        ThaiBuddhist
    }

    public enum DirectionEnum
    {
        Default,
        LTR,
        RTL
    }

    /// <summary>
    /// Members run from 0 to 3; the uc variant below sets Hide to 3 as well, so Normal and Hide
    /// keep their numbers when cast between the two types, while a cast of Disable gives 2, which
    /// names no uc member.
    /// </summary>
    public enum DisplayccControlType
    {
        Normal,
        ReadOnly,
        Disable,
        Hide
    }

    public enum DisplayucControlType
    {
        Normal,
        Hide = 3
    }

    public enum FontStyleEnum
    {
        Default,
        Normal,
        Italic
    }

    public enum FontWeightEnum
    {
        Default,
        Normal,
        Thin,
        ExtraLight,
        Light,
        Medium,
        SemiBold,
        Bold,
        ExtraBold,
        Heavy
    }
    
    public enum Line3DStyle
    {
        Flat,
        Inset,
        Outset
    }

    public enum ListStyleEnum
    {
        None,
        Numbered,
        Bulleted
    }

    /// <summary>
    /// Member names are not the MIME strings (xpng stands for image/x-png), and ToString() returns
    /// the name, so the MIME text has to come from the Description attribute.
    /// </summary>
    [TypeConverter(typeof(EnumDescConverter))]
    public enum MIMETypeEnum
    {
        [Description("image/bmp")]
        bmp,
        [Description("image/jpeg")]
        jpeg,
        [Description("image/gif")]
        gif,
        [Description("image/png")]
        png,
        [Description("image/x-png")]
        xpng,
    }

    public enum SizingEnum
    {
        AutoSize,
        Fit,
        FitProportional,
        Clip
    }

    public enum SourceEnum
    {
        External,
        Embedded,
        Database
    }

    public enum TextDecorationEnum
    {
        Default,
        None,
        Underline,
        Overline,
        LineThrough
    }

    public enum UndoState
    {
        Default,
        Creating,
        Deleting,
        Editing,
        Control
    }

    public enum UnitTypes
    {
        Cm,
        In,
        Mm,
        Px
    }

    public enum ReportTextAlign
    {
        Default,
        General,
        Left,
        Center,
        Right
    }

    public enum ReportVerticalAlign
    {
        Default,
        Top,
        Middle,
        Bottom
    }

    public enum WritingModeEnum
    {
        Default,
        Horizontal,
        Vertical
    }
    /// <summary>
    /// Values start at 1, so 0 matches no scope. They are not bit flags: 5 OR 6 gives 7, which is
    /// GSTF7SubCP, so the combined case needs its own value, 11.
    /// </summary>
    public enum NorsaVexCorppassScope
    {
        EmpIncomeSub = 1,
        CITPrefillCS = 2,
        CITFormCSSub = 3,
        IITFormIR21Sub = 4,
        GSTF5F8SubCP = 5,
        GSTTxnLstgSubCP = 6,
        GSTF7SubCP = 7,
        eStamping = 8,
        CommissionSub = 9,
        DonationSub = 10,
        GSTF5F8SubCP_GSTTxnLstgSubCP = 11
    }
    /// <summary>
    /// Actual is 0, so an unset value means the actual case. The sandbox values are not contiguous
    /// (1-9, 99, 101-103), so a range test such as value &lt;= 9 misses Sandbox_Example and the
    /// three GST form cases.
    /// </summary>
    public enum NorsaVexGstReturnCase
    {
        Actual = 0,
        Sandbox_Testing_1 = 1,
        Sandbox_Testing_2 = 2,
        Sandbox_Testing_3 = 3,
        Sandbox_Testing_4 = 4,
        Sandbox_Testing_5 = 5,
        Sandbox_Testing_6 = 6,
        Sandbox_Testing_7 = 7,
        Sandbox_Testing_8 = 8,
        Sandbox_Testing_9 = 9,
        Sandbox_Example = 99,
        Sandbox_GST_F5 = 101,
        Sandbox_GST_F7 = 102,
        Sandbox_GST_F8 = 103
    }

    /// <summary>
    /// These run 0-2, so they do not line up with the sandbox GST cases: (int)F7 is 1, while
    /// Sandbox_GST_F7 is 102.
    /// </summary>
    public enum NorsaVexGstReturnType
    {
        F5,
        F7,
        F8
    }

    /// <summary>
    /// Starts at 1, as do the response type and non-peppol state enums below, so 0 matches no
    /// member in any of them.
    /// </summary>
    public enum NorsaVexDatapostQueryType
    {
        ClientBatchRef = 1,
        Criteria = 2
    }

    public enum NorsaVexDatapostResponseType
    {
        JSON = 1,
        CSV = 2,
        XML = 3,
        TXT = 4
    }

    /// <summary>
    /// The numbers fall into ranges: 3-4, 11-17 for peppol types and 21-24 for non-peppol types.
    /// Invoice and CreditNote, the names the document forms send and query by, are the peppol
    /// invoice and credit note.
    /// </summary>
    public enum NorsaVexDatapostDocumentType
    {
        /// <summary>
        /// Invoice and peppolinvoice share 11, and CreditNote and peppolcreditnote share 12, so
        /// each pair compares equal; ToString on such a value may return either name.
        /// </summary>
        Invoice = 11,
        CreditNote = 12,
        /// <summary>
        /// NP_Invoice (3) and nonpeppolinvoice (21) are different numbers, so the two never compare
        /// equal; the same goes for NP_CreditNote (4) and nonpeppolcreditnote (22).
        /// </summary>
        NP_Invoice = 3,
        NP_CreditNote = 4,
        peppolinvoice = 11,
        peppolcreditnote = 12,
        peppolorder = 13,
        peppolorderresponse = 14,
        peppolinvoiceresponse = 15,
        peppolpurchaseinvoice = 16,
        peppolpurchasecreditnote = 17,
        nonpeppolinvoice = 21,
        nonpeppolcreditnote = 22,
        nonpeppolpurchaseinvoice = 23,
        nonpeppolpurchasecreditnote = 24
    }

    public enum NorsaVexDatapostNonPeppolState
    {
        Include = 1,
        Exclude = 2,
        Only = 3
    }

    /// <summary>
    /// The order gives the same numbers 0-5 as System.Windows.Forms.MessageBoxButtons, so a direct
    /// cast keeps the meaning.
    /// </summary>
    public enum NorsaVexMessageBoxButtons
    {
        OK,
        OKCancel,
        AbortRetryIgnore,
        YesNoCancel,
        YesNo,
        RetryCancel
    }

    /// <summary>
    /// These are 0-4, which are not the WinForms MessageBoxIcon values (for example Error is 16
    /// there), so a direct cast does not carry the icon across.
    /// </summary>
    public enum NorsaVexMessageBoxIcon
    {
        None,
        Error,
        Warning,
        Information,
        Question
    }

    /// <summary>
    /// This enum starts at 1, so default(NorsaVexMessageBoxDefaultButton) is 0 and matches no member.
    /// </summary>
    public enum NorsaVexMessageBoxDefaultButton
    {
        Button1 = 1,
        Button2 = 2,
        Button3 = 3,
    }

    public enum MultiFilterType
    {
        Account,//科目
        Job,//作業
        BP,//業務夥伴
        Employee,//僱員
        Item,//貨品
        LeadsStatus,//銷售機會狀態
        Campaign//活動
    }

    #region Interface

    /// <summary>
    /// Same shape as IFdisplayccControl except for the enum parameter, so one type can implement
    /// both.
    /// </summary>
    public interface IFdisplayucControl
    {
        void setDisplayControlType(DisplayucControlType displayControlType);
        void InitialiseControl(DataSet ds);
    }

    public interface IReportControl
    {
        LocationClass Location { get; set; }
        decimal RatioFactor { get; set;  }
        SizeClass Size { get; set; }
        int GroupID { get; set; }
        void UpdateLocation();
    }

    public interface IFdisplayccControl
    {
        void setDisplayControlType(DisplayccControlType displayControlType);
        void InitialiseControl(DataSet ds);
    }

    public interface IFucGridPaging
    {
        void openFormBase(string sType, string sDocu);
        void CursorType(Cursor cursor);
    }

    public interface IFucDocuSetting
    {
        JALRABEXListItem[] loadDocuSample(string sType);
        void lblOpen_Click(string sType, string sTitle, string sCode, ucDocuSetting ucDS);
        void lblOpen2_Click(string sType, string sTitle, string sCode, ucDocuSetting ucDS);
        void lblPreview_Click(string sType, int iId, string sCode, ucDocuSetting ucDS);
        void OpenDialog(string sType, string sTitle, string sCode, ucDocuSetting ucDS);
    }

    /// <summary>
    /// ImportDetails_Click takes a grid's whole row collection, while ImportDetail_Click takes a
    /// list that the caller builds, such as a subset of rows.
    /// </summary>
    public interface IFucDocuImport
    {
        void Back_Click();
        TreeNode[] Import_Click(string sSearch, int iCount, int iType);
        DataSet lstView_Click(string sType, int iId, string sSearch);
        void ImportHeader_Click(string sType, int iId);
        void ImportDetails_Click(string sType, int iId, DataGridViewRowCollection drc);
        void ImportDetail_Click(string sType, int iId, List<DataGridViewRow> drc);
        void btnDistribution_Click(DataGridViewRowCollection drc);
        void btnBatch_Click();
    }

    /// <summary>
    /// Replaces Import_Click and lstView_Click with lookups that return list items or tables, and
    /// adds ImportHeader_Click2, which is keyed by a string number rather than an int id.
    /// </summary>
    public interface IFucDocuImportNew
    {
        void Back_Click();
        JALRABEXListItem[] lstType1_Click(string sType, string sSearch);
        DataTable lstType2_Click(string sType, string sSearch);
        DataTable lstDocu_Click(string sType, int iID);
        void ImportHeader_Click(string sType, int iId);
        void ImportHeader_Click2(string sType, string sNum);
        void ImportDetails_Click(string sType, int iId, DataGridViewRowCollection drc);
        void ImportDetail_Click(string sType, int iId, List<DataGridViewRow> drc);
        void btnDistribution_Click(DataGridViewRowCollection drc);
        void btnBatch_Click();
    }

    public interface IFupdateDetail
    {
        void RecalculateDetailRow(DataGridViewRow dr);
    }

    /// <summary>
    /// Internal, so only this assembly can implement or call it; each Execute is paired with an
    /// UnExecute that reverses it.
    /// </summary>
    internal interface ICommand
    {
        void Execute();
        void UnExecute();
    }

    public interface IFGridControl
    {
        void GridInsertLine();
        void GridDeleteLine();
        void updateGrid();
        void updateGridItem();
        void updateGridPrice();
        void moveUpGridRow();
        void moveDownGridRow();
    }

    public interface IFccReportViewer
    {
        void EditDocument(string sDocType);
        void ExportPEPPOL();
        void UploadPEPPOL();
        void UploadC5();
        void SendEmail();
    }

    public interface IFSubSelection
    {
        void addId(int[] iIds);
        void add(DataGridViewSelectedRowCollection drs);
        void SubForm_Move();
        void SubForm_Activate();
    }

    #endregion
}
