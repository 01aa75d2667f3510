/*
 * Gathers a report form's selections into one object of settable properties: option flags, an
 * integer choice, a date range, two text fields, and references to the form's list views and
 * checked list box.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using JALRABEX.Utility;
using BusinessLayer = JALRABEX.BusinessLayer;
using BusinessLogic = JALRABEX.BusinessLogic;

namespace JALRABEX.WinApp.frmRpt
{
    public class GLFormInfo
    {
        public bool bBalance { get; set; }
        public bool bAsAt { get; set; }
        public bool bPeriod { get; set; }
        public bool bBalanceBF { get; set; }
        public int iDescription { get; set; }
        public bool bShowAuditDetail { get; set; }
        public bool bShowZeroAmount { get; set; }
        public bool bShowJob { get; set; }
        public bool bDocumentDate { get; set; }
        /// <summary>
        /// Nothing checks that dtFrom comes before dtTo, so a reversed range is stored as given.
        /// </summary>
        public DateTime dtFrom { get; set; }
        public DateTime dtTo { get; set; }
        /// <summary>
        /// Holds the ListView control itself rather than a copy of its items, so later changes on
        /// the form show through.
        /// </summary>
        public ListView listviewAccount { get; set; }
        public ListView listviewJob { get; set; }
        public string sDocument { get; set; }
        public string sRemark { get; set; }
        public CheckedListBox chklistboxDocumentType { get; set; }
    }
}
