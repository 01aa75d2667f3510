/*
 * Keeps the undo and redo history as two stacks of ICommand objects, plus two public stacks of
 * counts that group several commands into one step. Each InsertInUnDoRedoFor method wraps a change
 * in the matching command, pushes it on the undo stack and empties the redo command stack. Undo
 * pops commands, calls UnExecute and moves them to the redo stack; Redo does the reverse with
 * Execute, so a command travels between the two stacks intact. Each recording and each Undo(int)
 * or Redo(int) call ends by raising EnableDisableUndoRedoFeature.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    public class UnDoRedo
    {
        Stack<ICommand> _Undocommands = new Stack<ICommand>();
        /// <summary>
        /// How many commands each step spans, popped by the parameterless Undo. It is public, so
        /// callers can push counts for commands recorded through methods that push none.
        /// </summary>
        public Stack<int> _UndocommandLevels = new Stack<int>();

        Stack<ICommand> _Redocommands = new Stack<ICommand>();
        /// <summary>
        /// Counts of steps that were undone, moved back to _UndocommandLevels by the parameterless
        /// Redo.
        /// </summary>
        public Stack<int> _RedocommandLevels = new Stack<int>();

        Panel _Container;
        public Panel Container
        {
            get { return _Container; }
            set { _Container = value; }
        }
        /// <summary>
        /// Raised with a null sender and null arguments, so handlers must read the state through
        /// IsUndoPossible and IsRedoPossible rather than from the arguments.
        /// </summary>
        public event EventHandler EnableDisableUndoRedoFeature;
        #region Public Methods

        public void Redo()
        {
            // With no stored level count, nothing happens, even if redo commands exist.
            if (_RedocommandLevels.Count != 0)
            {
                int levels = _RedocommandLevels.Pop();
                Redo(levels);
                // The same count goes back onto the undo levels, so the step can be undone again
                // as one unit.
                _UndocommandLevels.Push(levels);
            }
        }
        public void Redo(int levels)
        {
            // Example: levels 3 with only two redo commands left runs both and passes over the
            // third iteration without error.
            for (int level = 1; level <= levels; level++)
            {
                if (_Redocommands.Count != 0)
                {
                    ICommand command = _Redocommands.Pop();
                    command.Execute();
                    _Undocommands.Push(command);
                }
            }
            if (EnableDisableUndoRedoFeature != null)
            {
                EnableDisableUndoRedoFeature(null, null);
            }
        }
        public void Undo()
        {
            if (_UndocommandLevels.Count != 0)
            {
                // Example: levels 2 undoes the last two recorded commands, and 2 is then pushed
                // onto _RedocommandLevels.
                int levels = _UndocommandLevels.Pop();
                Undo(levels);
                _RedocommandLevels.Push(levels);
            }
        }
        public void Undo(int levels)
        {
            for (int level = 1; level <= levels; level++)
            {
                if (_Undocommands.Count != 0)
                {
                    // Last recorded goes first. With A then B recorded, Undo(2) runs B.UnExecute
                    // and then A.UnExecute, which leaves A on top of the redo stack, so Redo
                    // replays A before B.
                    ICommand command = _Undocommands.Pop();
                    command.UnExecute();
                    _Redocommands.Push(command);
                }
            }
            if (EnableDisableUndoRedoFeature != null)
            {
                EnableDisableUndoRedoFeature(null, null);
            }
        }
        /// <summary>
        /// Returns the top command without removing it, typed as object, or null when the stack is
        /// empty.
        /// </summary>
        public object GetUndoLastCommand()
        {
            if (_Undocommands.Count != 0)
            {
                return _Undocommands.Peek();
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Peeks at the command the next Redo would run first, or returns null when there is none.
        /// </summary>
        public object GetRedoLastCommand()
        {
            if (_Redocommands.Count != 0)
            {
                return _Redocommands.Peek();
            }
            else
            {
                return null;
            }
        }
        public void InsertInUnDoRedoForInsert(Control ApbOrDevice, int aLevel)
        {
            // The parent must be a Panel for the cast; it becomes the panel that Execute adds the
            // control back to on redo.
            ICommand command = new InsertCommand(ApbOrDevice, (Panel)(ApbOrDevice.Parent));
            _Undocommands.Push(command);
            // A newly recorded action makes the redo history meaningless, so both redo stacks are
            // cleared in this overload.
            _Redocommands.Clear();
            // Counts this insert as a step of aLevel commands for the parameterless Undo.
            _UndocommandLevels.Push(aLevel);
            _RedocommandLevels.Clear();
            if (EnableDisableUndoRedoFeature != null)
            {
                EnableDisableUndoRedoFeature(null, null);
            }
        }
        public void InsertInUnDoRedoForInsert(Control ApbOrDevice)
        {
            // Unlike the overload above, this pushes no level count and leaves _RedocommandLevels
            // unchanged.
            ICommand command = new InsertCommand(ApbOrDevice, (Panel)(ApbOrDevice.Parent));
            _Undocommands.Push(command);
            _Redocommands.Clear();
            if (EnableDisableUndoRedoFeature != null)
            {
                EnableDisableUndoRedoFeature(null, null);
            }
        }
        public void InsertInUnDoRedoForDelete(Control ApbOrDevice, Panel aPanel)
        {
            // aPanel is where UnExecute re-adds the control; the command reads no parent for that.
            ICommand command = new DeleteCommand(ApbOrDevice, aPanel);
            _Undocommands.Push(command);
            _Redocommands.Clear();
            if (EnableDisableUndoRedoFeature != null)
            {
                EnableDisableUndoRedoFeature(null, null);
            }
        }
        public void InsertInUnDoRedoForMove(LocationClass margin, Control UIelement)
        {
            // Passes a fresh LocationClass built from the caller's values. MoveCommand snapshots
            // the control's current Left and Top as the undo point, so this must be called before
            // the control moves.
            ICommand command = new MoveCommand(new LocationClass(margin.Left,margin.Top), UIelement);
            _Undocommands.Push(command);
            _Redocommands.Clear();
            if (EnableDisableUndoRedoFeature != null)
            {
                EnableDisableUndoRedoFeature(null, null);
            }
        }
        public void InsertInUnDoRedoForResize(LocationClass margin, SizeClass size, Control UIelement)
        {
            // ResizeCommand reads the control's current Margin and Size as the undo point in its
            // constructor, so this must be called before the control is resized.
            ICommand command = new ResizeCommand(new LocationClass(margin.Left, margin.Top), new SizeClass(size.Width, size.Height), UIelement);
            _Undocommands.Push(command);
            _Redocommands.Clear();
            if (EnableDisableUndoRedoFeature != null)
            {
                EnableDisableUndoRedoFeature(null, null);
            }
        }

        public void InsertInUnDoRedoForTextBoxProperty( ReportTextBox aReportTextBox, string aPropertyName, string aParentPropertyName, object aOldValue, object aNewValue )
        {
          // Old and new values are stored as given and later written by reflection, so each must
          // fit the type of the target property.
          ICommand command = new TextBoxPropertyChangedCommand( aReportTextBox, aPropertyName, aParentPropertyName, aOldValue, aNewValue );
          _Undocommands.Push( command );
          _Redocommands.Clear( );
          if ( EnableDisableUndoRedoFeature != null )
          {
            EnableDisableUndoRedoFeature( null, null );
          }
        }

        public void InsertInUnDoRedoForImageProperty( ReportImage aReportImage, string aPropertyName, string aParentPropertyName, object aOldValue, object aNewValue )
        {
          ICommand command = new ImagePropertyChangedCommand( aReportImage, aPropertyName, aParentPropertyName, aOldValue, aNewValue );
          _Undocommands.Push( command );
          _Redocommands.Clear( );
          if ( EnableDisableUndoRedoFeature != null )
          {
            EnableDisableUndoRedoFeature( null, null );
          }
        }

        public void InsertInUnDoRedoForLineProperty(ReportLine aReportLine, string aPropertyName, string aParentPropertyName, object aOldValue, object aNewValue)
        {
            ICommand command = new LinePropertyChangedCommand(aReportLine, aPropertyName, aParentPropertyName, aOldValue, aNewValue);
            _Undocommands.Push(command);
            _Redocommands.Clear();
            if (EnableDisableUndoRedoFeature != null)
            {
                EnableDisableUndoRedoFeature(null, null);
            }
        }

        public void InsertInUnDoRedoForDataGridTextBoxProperty(ReportDataGridViewTextBox aDataGridReportTextBox, string aPropertyName, string aParentPropertyName, object aOldValue, object aNewValue)
        {
            ICommand command = new DataGridTextBoxPropertyChangedCommand(aDataGridReportTextBox, aPropertyName, aParentPropertyName, aOldValue, aNewValue);
            _Undocommands.Push(command);
            _Redocommands.Clear();
            if (EnableDisableUndoRedoFeature != null)
            {
                EnableDisableUndoRedoFeature(null, null);
            }
        }

        public void InsertInUnDoRedoForDataGridColumnInsert(DataGridView ApbOrDevice, DataGridViewColumn aColumn, List<ReportDataGridViewTextBox> aReportDataGridViewTextBoxList)
        {
            // The text box list is used to refill the column's cells whenever the command puts the
            // column back.
            ICommand command = new DataGridColumnInsertCommand(ApbOrDevice, aColumn, aReportDataGridViewTextBoxList);
            _Undocommands.Push(command);
            _Redocommands.Clear();
            if (EnableDisableUndoRedoFeature != null)
            {
                EnableDisableUndoRedoFeature(null, null);
            }
        }
        public void InsertInUnDoRedoForDataGridColumnDelete(DataGridView ApbOrDevice, DataGridViewColumn aColumn, List<ReportDataGridViewTextBox> aReportDataGridViewTextBoxList)
        {
            ICommand command = new DataGridColumnDeleteCommand(ApbOrDevice, aColumn, aReportDataGridViewTextBoxList);
            _Undocommands.Push(command);
            _Redocommands.Clear();
            if (EnableDisableUndoRedoFeature != null)
            {
                EnableDisableUndoRedoFeature(null, null);
            }
        }

        public void InsertInUnDoRedoForDataGridRowInsert(DataGridView ApbOrDevice, System.Data.DataTable aDataTable, System.Data.DataRow aDataRow, int aRowIndex, List<ReportDataGridViewTextBox> aReportDataGridViewTextBoxList, string aRowTagString)
        {
            // aRowIndex is both the DataTable position for reinsertion and the grid row whose Tag
            // gets aRowTagString.
            ICommand command = new DataGridRowInsertCommand(ApbOrDevice, aDataTable, aDataRow, aRowIndex, aReportDataGridViewTextBoxList,aRowTagString);
            _Undocommands.Push(command);
            _Redocommands.Clear();
            if (EnableDisableUndoRedoFeature != null)
            {
                EnableDisableUndoRedoFeature(null, null);
            }
        }
        public void InsertInUnDoRedoForDataGridRowDelete(DataGridView ApbOrDevice, System.Data.DataTable aDataTable, System.Data.DataRow aDataRow, int aRowIndex, List<ReportDataGridViewTextBox> aReportDataGridViewTextBoxList, string aRowTagString)
        {
            ICommand command = new DataGridRowDeleteCommand(ApbOrDevice, aDataTable, aDataRow, aRowIndex, aReportDataGridViewTextBoxList, aRowTagString);
            _Undocommands.Push(command);
            _Redocommands.Clear();
            if (EnableDisableUndoRedoFeature != null)
            {
                EnableDisableUndoRedoFeature(null, null);
            }
        }

        public void InsertInUnDoRedoForDataGridColumnReOrder(DataGridView ApbOrDevice, int aOldIndex, int aNewIndex)
        {
            // Indexes are collection positions; undo sets DisplayIndex back to aOldIndex.
            ICommand command = new DataGridColumnReOrderCommand(ApbOrDevice, aOldIndex, aNewIndex);
            _Undocommands.Push(command);
            _Redocommands.Clear();
            if (EnableDisableUndoRedoFeature != null)
            {
                EnableDisableUndoRedoFeature(null, null);
            }
        }

        public void InsertInUnDoRedoForGroup(List<Control> aControlList,Panel aParentPanel, int aGroupId)
        {
            // GroupCommand sets GroupId to aGroupId on redo and to 0 on undo.
            ICommand command = new GroupCommand(aControlList, aParentPanel,aGroupId);
            _Undocommands.Push(command);
            _Redocommands.Clear();
            if (EnableDisableUndoRedoFeature != null)
            {
                EnableDisableUndoRedoFeature(null, null);
            }
        }

        #region IsUndoPossible & IsRedoPossible Method
        /// <summary>
        /// True whenever any command is stacked, even when no level count is there for the
        /// parameterless Undo to use.
        /// </summary>
        public bool IsUndoPossible()
        {
            if (_Undocommands.Count != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// True whenever a redo command is stacked, independent of _RedocommandLevels.
        /// </summary>
        public bool IsRedoPossible()
        {
            if (_Redocommands.Count != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
        #endregion
    }
}
