/*
 * Defines the two-method contract that every undoable action here implements, and four commands on
 * report controls inside a panel: adding one, removing one, moving it and resizing it. Insert and
 * Delete are inverses. One adds the control to the stored panel and removes it from its current
 * parent; the other does the reverse. Both first set or clear flags on the control according to
 * its runtime type name. Move and Resize snapshot the control's current geometry in their
 * constructors, so each must be built before the control changes. Execute and UnExecute then
 * switch between the saved new and old values.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Execute applies or reapplies the action and UnExecute reverts it. UnDoRedo calls them in
    /// stack order, last recorded first on undo, and moves each command between its undo and redo
    /// stacks.
    /// </summary>
    public interface ICommand
    {
        /// <summary>
        /// Method to execute.
        /// </summary>
        void Execute();


        /// <summary>
        /// Method to undo last execute.
        /// </summary>
        void UnExecute();
    }

    

    #region Report Insert Command
    class InsertCommand : ICommand
    {
        /// <summary>
        /// The control that is added or removed. UnDoRedo passes the control's parent as
        /// l_MainPanel for inserts, and a given panel for deletes.
        /// </summary>
        Control l_ApbOrDevice;
        Panel l_MainPanel;
        #region InsertCommand
        /// <summary>
        /// This Constructor of this class.
        /// </summary>
        public InsertCommand(Control ApbOrDevice, Panel MainPanel)
        {
            l_ApbOrDevice = ApbOrDevice;
            l_MainPanel = MainPanel;
        }
        #endregion
        #region Execute
        /// <summary>
        /// Execute the command.
        /// </summary>
        public void Execute()
        {
            #region For APB
            // Compares the full runtime type name, namespace included, so a subclass or a type
            // with the same name in another namespace does not match.
            if (l_ApbOrDevice.GetType().ToString() == "jalrabex.UC_APBTextBox")
            {
                switch (l_ApbOrDevice.GetType().ToString())
                {
                    case ReportTextBox.KeyString:
                        (l_ApbOrDevice as ReportTextBox).IsAPBText = true;
                        break;
                    case ReportImage.KeyString:
                        (l_ApbOrDevice as ReportImage).IsAPBImage = true;
                        break;
                    case ReportGrid.KeyString:
                        (l_ApbOrDevice as ReportGrid).IsAPBGrid = true;
                        break;
                    case ReportLookup.KeyString:
                        (l_ApbOrDevice as ReportLookup).IsAPBLookup = true;
                        break;
                }
            }
            #endregion

            #region For Device
            if (l_ApbOrDevice.GetType().ToString() == "jalrabex.UC_DeviceTextBox")
            {
                switch (l_ApbOrDevice.GetType().ToString())
                {
                    case ReportTextBox.KeyString:
                        (l_ApbOrDevice as ReportTextBox).IsDeviceText = true;
                        break;
                    case ReportImage.KeyString:
                        (l_ApbOrDevice as ReportImage).IsDeviceImage = true;
                        break;
                    case ReportGrid.KeyString:
                        (l_ApbOrDevice as ReportGrid).IsDeviceGrid = true;
                        break;
                    case ReportLookup.KeyString:
                        (l_ApbOrDevice as ReportLookup).IsDeviceLookup = true;
                        break;
                }
            }
            #endregion

            // Add appends the control to the panel's Controls collection, so its index in that
            // collection may differ from the one it had before removal.
            l_MainPanel.Controls.Add(l_ApbOrDevice);
        }

        /// <summary>
        /// un Execute the command.
        /// </summary>
        public void UnExecute()
        {
            // Removes the control from whatever parent it has now, rather than from l_MainPanel.
            // The control must have a parent when this runs.
            l_ApbOrDevice.Parent.Controls.Remove(l_ApbOrDevice);
        }
        #endregion
    }//End of InsertCommand
    #endregion

    #region Report Delete Command
    class DeleteCommand : ICommand
    {
        Control l_ApbOrDevice;
        Panel l_MainPanel;

        #region DeleteCommand
        /// <summary>
        /// Same fields as InsertCommand, used the other way round: Execute removes the control and
        /// UnExecute adds it back.
        /// </summary>
        public DeleteCommand(Control ApbOrDevice, Panel MainPanel)
        {
            l_ApbOrDevice = ApbOrDevice;
            l_MainPanel = MainPanel;
        }
        #endregion
        #region Execute
        public void Execute()
        {
            #region For APB
            if (l_ApbOrDevice.GetType().ToString() == "jalrabex.UC_APBTextBox")
            {
                switch (l_ApbOrDevice.GetType().ToString())
                {
                    case ReportTextBox.KeyString:
                        (l_ApbOrDevice as ReportTextBox).IsAPBText = false;
                        break;
                    case ReportImage.KeyString:
                        (l_ApbOrDevice as ReportImage).IsAPBImage = false;
                        break;
                    case ReportGrid.KeyString:
                        (l_ApbOrDevice as ReportGrid).IsAPBGrid = false;
                        break;
                    case ReportLookup.KeyString:
                        (l_ApbOrDevice as ReportLookup).IsAPBLookup = false;
                        break;
                }
            }
            #endregion

            #region For Device
            if (l_ApbOrDevice.GetType().ToString() == "jalrabex.UC_DeviceTextBox")
            {
                switch (l_ApbOrDevice.GetType().ToString())
                {
                    case ReportTextBox.KeyString:
                        (l_ApbOrDevice as ReportTextBox).IsDeviceText = false;
                        break;
                    case ReportImage.KeyString:
                        (l_ApbOrDevice as ReportImage).IsDeviceImage = false;
                        break;
                    case ReportGrid.KeyString:
                        (l_ApbOrDevice as ReportGrid).IsDeviceGrid = false;
                        break;
                    case ReportLookup.KeyString:
                        (l_ApbOrDevice as ReportLookup).IsDeviceLookup = false;
                        break;
                }
            }
            #endregion
            
            // The flags are cleared before removal.
            l_ApbOrDevice.Parent.Controls.Remove(l_ApbOrDevice);
        }

        public void UnExecute()
        {
            // Only re-adds the control; the flags cleared in Execute are not set back here.
            l_MainPanel.Controls.Add(l_ApbOrDevice);
        }
        #endregion
    }//End of DeleteCommand
    #endregion

    #region Report Move Command
    class MoveCommand : ICommand
    {
        LocationClass newMargin;
        LocationClass oldMargin;
        Control uelement;

        #region MoveCommand
        /// <summary>
        /// This Constructor of this class.
        /// </summary>
        /// <param name="margin">New Left & Top of the UIelement</param>
        /// <param name="UIelement">UIelement which we want to Move</param>
        public MoveCommand(LocationClass margin, Control UIelement)
        {
            // The caller's LocationClass is stored as the target position.
            newMargin = margin;
            uelement = UIelement;
            // The old position comes from Left and Top, while both methods write Margin, with the
            // right and bottom margins always 0.
            oldMargin = new LocationClass(uelement.Left, uelement.Top);
        }
        #endregion
        #region Execute
        /// <summary>
        /// Execute the command.
        /// </summary>
        public void Execute()
        {
            // Only Margin is set; Left and Top are not assigned directly.
            uelement.Margin = new Padding(newMargin.Left, newMargin.Top, 0, 0);
        }

        /// <summary>
        /// un Execute the command.
        /// </summary>
        public void UnExecute()
        {
            uelement.Margin = new Padding(oldMargin.Left, oldMargin.Top, 0, 0);
        }
        #endregion
    }//End of MoveCommand
    #endregion

    #region Report Resize Command
    class ResizeCommand : ICommand
    {
        LocationClass newMargin;
        LocationClass oldMargin;
        SizeClass newSize;
        SizeClass oldSize;
        Control uelement;

        #region ResizeCommand
        /// <summary>
        /// This Constructor of this class.
        /// </summary>
        /// <param name="margin">New Left & Top of the UIelement</param>
        /// <param name="size">New Width & Height of the UIelement</param>
        /// <param name="UIelement">UIelement which we want to Resize</param>
        public ResizeCommand(LocationClass margin, SizeClass size, Control UIelement)
        {
            newMargin = margin;
            newSize = size;
            uelement = UIelement;
            // Unlike MoveCommand, this snapshots the old Margin rather than Left and Top.
            oldMargin = new LocationClass(uelement.Margin.Left, uelement.Margin.Top);
            oldSize = new SizeClass(uelement.Size.Width, uelement.Size.Height);
        }
        #endregion
        #region Execute
        /// <summary>
        /// Execute the command.
        /// </summary>
        public void Execute()
        {
            // Size is set before Margin, and UnExecute restores the two in the same order.
            uelement.Size = new System.Drawing.Size(newSize.Width, newSize.Height);
            uelement.Margin = new Padding(newMargin.Left, newMargin.Top, 0, 0);
        }

        /// <summary>
        /// un Execute the command.
        /// </summary>
        public void UnExecute()
        {
            uelement.Size = new System.Drawing.Size(oldSize.Width, oldSize.Height);
            uelement.Margin = new Padding(oldMargin.Left, oldMargin.Top, 0, 0);
        }
        #endregion
    }//End of ResizeCommand
    #endregion
}
