/*
 * Undoable grouping of report controls. Execute stamps the given group id on each listed control,
 * and UnExecute sets it back to 0. The control's Tag, turned into a string, selects its kind. Only
 * ReportTextBox, ReportLine and ReportImage get a GroupId written; grids, lookups and QR controls
 * are matched but left unchanged.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    #region Report Group Command
    /// <summary>
    /// Represents the command to Group.
    /// </summary>
    class GroupCommand : ICommand
    {
        /// <summary>
        /// includes all element which are grouped.
        /// </summary>
        List<Control> l_ReportUserControlList;
        Panel l_ParentPanel;
        int l_GroupId;

        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        /// <param name="aControlList">includes all element which are grouped.</param>
        public GroupCommand(List<Control> aControlList, Panel aParentPanel, int aGroupId)
        {
            // The list is kept as given, so changes the caller later makes to it also change which
            // controls an undo or redo touches.
            l_ReportUserControlList = aControlList;
            l_ParentPanel = aParentPanel;
            l_GroupId = aGroupId;
        }

        public void Execute()
        {
            foreach (Control uelement in l_ReportUserControlList)
            {
                // Every listed control needs a non-null Tag. A Tag string that equals none of the
                // KeyString constants is skipped.
                switch (uelement.Tag.ToString())
                {
                    case ReportTextBox.KeyString:
                        (uelement as ReportTextBox).GroupId = l_GroupId;
                        break;
                    case ReportLine.KeyString:
                        (uelement as ReportLine).GroupId = l_GroupId;
                        break;
                    case ReportImage.KeyString:
                        (uelement as ReportImage).GroupId = l_GroupId;
                        break;
                    case ReportGrid.KeyString:
                        break;
                    case ReportLookup.KeyString:
                        break;
                    case ReportQR.KeyString:
                        break;
                }
            }
        }

        public void UnExecute()
        {
            // Undo writes 0, not the id each control had before Execute.
            foreach (Control uelement in l_ReportUserControlList)
            {
                switch (uelement.Tag.ToString())
                {
                    case ReportTextBox.KeyString:
                        (uelement as ReportTextBox).GroupId = 0;
                        break;
                    case ReportLine.KeyString:
                        (uelement as ReportLine).GroupId = 0;
                        break;
                    case ReportImage.KeyString:
                        (uelement as ReportImage).GroupId = 0;
                        break;
                    case ReportGrid.KeyString:
                        break;
                    case ReportLookup.KeyString:
                        break;
                    case ReportQR.KeyString:
                        break;
                }
            }
        }
    }
    #endregion
}
