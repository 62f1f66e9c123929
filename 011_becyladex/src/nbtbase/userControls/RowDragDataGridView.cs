/*
 * Lets the user reorder the items bound to the grid by dragging a row with the left mouse button.
 * MouseDown records the pressed row and a small drag box. MouseMove starts the drag once the
 * pointer leaves that box, and DragOver moves an insertion line from row to row. DragDrop works
 * out the target index, removes the item from the bound list and reinserts it there, selects the
 * moved row and raises ItemOrderChanged. The handlers share the pressed-row index, the
 * highlighted-row index and the drag-started flag, and every row is cast to RowDragDataGridViewRow
 * to draw the feedback.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using be.cyladex.nbtbase.CustomEventArgs;
using be.cyladex.nbtbase.screentables;

namespace be.cyladex.nbtbase.userControls
{
    public class RowDragDataGridView : DataGridView
    {
        /// <summary>
        /// A delegate-typed property rather than an event, so assigning it replaces any handler
        /// already stored; it receives the old index, the new index and the moved item.
        /// </summary>
        public EventHandler<ItemOrderChangedEventArgs> ItemOrderChanged { get; set; }

        private Rectangle dragBoxFromMouseDown;
        protected int rowIndexFromMouseDown;
        protected int rowIndexHighlight;
        protected int rowIndexOfItemUnderMouseToDrop;
        private bool mDragStarted;
        private RowDragDataGridViewRow draggingRow;

        /// <summary>
        /// Also a plain delegate property; it is invoked just before the drag loop begins.
        /// </summary>
        public EventHandler DragStarted { get; set; }

        #region Constructor

        public RowDragDataGridView()
        {
            // Rows built from this template are RowDragDataGridViewRow instances, which the casts
            // in the drag handlers rely on.
            RowTemplate = new RowDragDataGridViewRow();
            MouseDown += RowDragDataGridView_MouseDown;
            MouseMove += RowDragDataGridView_MouseMove;
            DragOver += RowDragDataGridView_DragOver;
            DragDrop += RowDragDataGridView_DragDrop;
            Leave += RowDragDataGridView_Leave;
            DragLeave += RowDragDataGridView_DragLeave;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Leaving the grid during a drag removes the insertion line and the source tint, and
        /// clears the flag, so a later drop on this grid does not move anything.
        /// </summary>
        private void RowDragDataGridView_DragLeave(object sender, EventArgs e)
        {
            if (mDragStarted == true)
            {
                mDragStarted = false;
                ((RowDragDataGridViewRow)Rows[rowIndexHighlight]).ClearDraggingOver();
                ((RowDragDataGridViewRow)Rows[rowIndexFromMouseDown]).SetDragRow(false);
            }
        }

        private void RowDragDataGridView_Leave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void RowDragDataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            // HitTest gives -1 when the press is not on a row, e.g. on a header; the empty drag
            // box then stops MouseMove from starting a drag.
            rowIndexFromMouseDown = HitTest(e.X, e.Y).RowIndex;
            rowIndexHighlight = rowIndexFromMouseDown;
            if (rowIndexFromMouseDown != -1)
            {
                // The box is centred on the press point, e.g. a 4×4 drag size and a press at
                // (100,50) give the rectangle (98,48,4,4).
                var dragSize = SystemInformation.DragSize;
                dragBoxFromMouseDown =
                    new Rectangle(
                      new Point(e.X - (dragSize.Width / 2),
                                e.Y - (dragSize.Height / 2)), dragSize);
            }
            else
            {
                dragBoxFromMouseDown = Rectangle.Empty;
            }
        }

        private void RowDragDataGridView_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // The drag starts only after the pointer leaves the box, so an ordinary click
                // still selects cells.
                if (dragBoxFromMouseDown != Rectangle.Empty &&
                    !dragBoxFromMouseDown.Contains(e.X, e.Y))
                {
                    // The source row is deselected and tinted, and the flag is set before
                    // DoDragDrop, which does not return until the drop or cancel. The payload is
                    // the row index, but the drop handler reads the stored fields instead.
                    Rows[rowIndexFromMouseDown].Selected = false;
                    draggingRow = ((RowDragDataGridViewRow)Rows[rowIndexFromMouseDown]);
                    draggingRow.SetDragRow(true);
                    mDragStarted = true;
                    FireDragStarted();
                    DoDragDrop(rowIndexFromMouseDown, DragDropEffects.Move);
                }
            }
            else
            {
                // change cursor when mouse over a text cell.
                var hitTestInformation = HitTest(e.X, e.Y);
                // With no left button held, the cursor shows SizeAll over cells of text box
                // columns and the default cursor everywhere else.
                if (hitTestInformation.ColumnIndex != -1 &&
                    hitTestInformation.RowIndex != -1)
                {
                    if (Columns[hitTestInformation.ColumnIndex] is DataGridViewTextBoxColumn)
                    {
                        Cursor = Cursors.SizeAll;
                    }
                    else
                    {
                        Cursor = Cursors.Default;
                    }
                }
                else
                {
                    Cursor = Cursors.Default;
                }
            }
        }

        private void RowDragDataGridView_DragOver(object sender, DragEventArgs e)
        {
            // Drag coordinates arrive in screen space and must be converted before hit testing.
            var clientPoint = PointToClient(new Point(e.X, e.Y));
            var currentRowID = HitTest(clientPoint.X, clientPoint.Y).RowIndex;
            // The highlight changes only when the pointer reaches a different row; over empty
            // space the last highlighted row stays marked.
            if (currentRowID != rowIndexHighlight && currentRowID != -1)
            {
                if (rowIndexHighlight != -1)
                {
                    ((RowDragDataGridViewRow)Rows[rowIndexHighlight]).ClearDraggingOver();
                }
                ((RowDragDataGridViewRow)Rows[currentRowID]).SetDraggingOver(
                                                  rowIndexFromMouseDown);
                rowIndexHighlight = currentRowID;
            }
            // The effect is always Move, and DragDrop checks for it before moving anything.
            e.Effect = DragDropEffects.Move;
        }

        private void RowDragDataGridView_DragDrop(object sender, DragEventArgs e)
        {
            if (mDragStarted == true)
            {
                mDragStarted = false;
                draggingRow.SetDragRow(false);
                var clientPoint = PointToClient(new Point(e.X, e.Y));
                ((RowDragDataGridViewRow)Rows[rowIndexHighlight]).ClearDraggingOver();
                // The drop row is taken from the pointer position. Beyond the rows, the row last
                // highlighted decides the target: the first row gives 0, the last row gives
                // Rows.Count - 1, and any other row cancels the drop. With 5 rows and row 4 last
                // highlighted, the target is 4.
                rowIndexOfItemUnderMouseToDrop = HitTest(clientPoint.X, clientPoint.Y).RowIndex;

                if (rowIndexOfItemUnderMouseToDrop == -1)
                {
                    if (rowIndexHighlight == 0)
                    {
                        rowIndexOfItemUnderMouseToDrop = 0;
                    }
                    else if (rowIndexHighlight == Rows.Count - 1)
                    {
                        rowIndexOfItemUnderMouseToDrop = Rows.Count - 1;
                    }
                    else
                    {
                        return;
                    }
                }

                // The new-row placeholder, when present, cannot receive an item. With 5 data rows
                // and the placeholder at 5, a target of 5 becomes 4.
                if (NewRowIndex != -1 && rowIndexOfItemUnderMouseToDrop >= NewRowIndex)
                {
                    rowIndexOfItemUnderMouseToDrop = NewRowIndex - 1;
                }

                if (e.Effect == DragDropEffects.Move)
                {
                    if (string.IsNullOrEmpty(DataMember))
                    {
                        MoveObject(DataSource);
                    }
                    else
                    {
                        // With a DataMember, the list is resolved from the data source; a result
                        // that is not an IList becomes null, and no overload then moves anything.
                        var dataList = ListBindingHelper.GetList(DataSource, DataMember) as IList;
                        MoveObject((object)dataList);
                    }
                }
            }
        }

        #endregion

        #region Business Logic

        /// <summary>
        /// The type checks run in order; BindingSource is tested before IList because it also
        /// implements IList. A source of any other type is left unchanged and raises no event.
        /// </summary>
        protected virtual void MoveObject(object source)
        {
            if (source is BindingList<ItemVisual>)
            {
                MoveObject((BindingList<ItemVisual>)source);
            }
            else if (source is BindingList<RoomVisual>)
            {
                MoveObject((BindingList<RoomVisual>)source);
            }
            else if (source is BindingSource)
            {
                MoveObject((BindingSource)source);
            }
            else if (source is IList)
            {
                MoveObject((IList)source);
            }
        }

        /// <summary>
        /// The target index applies to the list after the removal, e.g. moving index 0 to 2 in
        /// [A,B,C,D] gives [B,C,D] and then [B,C,A,D]. The bound grid is expected to reflect the
        /// change before the target row is selected.
        /// </summary>
        private void MoveObject(IList bindingList)
        {
            var item = bindingList[rowIndexFromMouseDown];
            bindingList.RemoveAt(rowIndexFromMouseDown);
            bindingList.Insert(rowIndexOfItemUnderMouseToDrop, item);
            Rows[rowIndexOfItemUnderMouseToDrop].Selected = true;
            FireItemPositionChanged(rowIndexFromMouseDown, rowIndexOfItemUnderMouseToDrop, item);
        }

        /// <summary>
        /// The same remove-then-insert sequence, done through the BindingSource so its underlying
        /// list and its bound controls are updated.
        /// </summary>
        private void MoveObject(BindingSource bindingList)
        {
            var item = bindingList[rowIndexFromMouseDown];
            bindingList.RemoveAt(rowIndexFromMouseDown);
            bindingList.Insert(rowIndexOfItemUnderMouseToDrop, item);
            Rows[rowIndexOfItemUnderMouseToDrop].Selected = true;
            FireItemPositionChanged(rowIndexFromMouseDown, rowIndexOfItemUnderMouseToDrop, item);
        }

        private void MoveObject(BindingList<ItemVisual> bindingList)
        {
            var item = bindingList[rowIndexFromMouseDown];
            bindingList.RemoveAt(rowIndexFromMouseDown);
            bindingList.Insert(rowIndexOfItemUnderMouseToDrop, item);
            Rows[rowIndexOfItemUnderMouseToDrop].Selected = true;
            FireItemPositionChanged(rowIndexFromMouseDown, rowIndexOfItemUnderMouseToDrop, item);
        }

        private void MoveObject(BindingList<RoomVisual> bindingList)
        {
            var item = bindingList[rowIndexFromMouseDown];
            bindingList.RemoveAt(rowIndexFromMouseDown);
            bindingList.Insert(rowIndexOfItemUnderMouseToDrop, item);
            Rows[rowIndexOfItemUnderMouseToDrop].Selected = true;
            FireItemPositionChanged(rowIndexFromMouseDown, rowIndexOfItemUnderMouseToDrop, item);
        }

        /// <summary>
        /// Does nothing when no handler is assigned.
        /// </summary>
        private void FireItemPositionChanged(int previousPosition, int newPosition, object source)
        {
            if (ItemOrderChanged == null) return;

            ItemOrderChanged(this, new ItemOrderChangedEventArgs(previousPosition, newPosition, source));
        }

        #endregion

        #region Events

        private void FireDragStarted()
        {
            if (DragStarted == null) return;

            DragStarted(this, EventArgs.Empty);
        }
        #endregion
    }
}
