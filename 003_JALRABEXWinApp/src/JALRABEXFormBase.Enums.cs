/*
 * Declares the option sets that JALRABEXFormBase and its subclasses use to describe a form's
 * display, read-only, report, state and import settings. Each enum is nested and protected, so
 * only this form family can use it.
 */
using System.Windows.Forms;

using JALRABEX.Utility;

namespace JALRABEX.WinApp
{
    public partial class JALRABEXFormBase : Form, IFccReportViewer
    {
        protected enum FormDisplayEnum
        {
            No = 0,
            Yes = 1,
        }

        protected enum FormReadOnlyEnum
        {
            No = 0,
            Yes = 1,
        }

        protected enum FormReportTypeEnum
        {
            Normal = 0,
            Custom = 1,
            None = 99,
        }

        protected enum FormShowTypeEnum
        {
            Normal = 0,
            Log = 1,
            Import = 2,
        }

        /// <summary>
        /// The values are not consecutive (9, 99 and, in ReportPreviewTypeEnum, -1), so any code
        /// that casts these enums to or from int must use these exact numbers.
        /// </summary>
        protected enum FormStateEnum
        {
            Normal = 0,
            Adding = 1,
            Editing = 2,
            NoRecords = 3,
            CriticalError = 9,
            Preview = 99,
        }

        protected enum FormValueChangeEnum
        {
            No = 0,
            Yes = 1,
        }

        protected enum ImportingAllEnum
        {
            No = 0,
            Yes = 1,
        }

        protected enum ImportingEnum
        {
            No = 0,
            Yes = 1,
        }

        protected enum PreviewButtonTypeEnum
        {
            Normal = 0,
            Void = 1,
            ReadOnlyAllowVoid = 2,
        }

        protected enum ReportPreviewTypeEnum
        {
            Print = 0,
            Preview = 1,
            Disabled = 99,
            NA = -1,
        }

        protected enum ReportRenderingEnum
        {
            No = 0,
            Yes = 1,
        }
    }
}
