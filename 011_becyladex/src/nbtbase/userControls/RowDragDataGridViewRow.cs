/*
 * Paints the drag feedback on top of a normal grid row. A blue line on the top or bottom edge
 * marks where a dragged item would land, and a translucent blue fill marks the row being dragged.
 * RowDragDataGridView sets this state through the three public methods, and each of them repaints
 * the whole grid.
 */
using System.Drawing;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.userControls
{
    public class RowDragDataGridViewRow : DataGridViewRow
    {
        bool mDrawTop;
        bool mDrawBottom;
        /// <summary>
        /// Shared by every row; an alpha of 50 lets the row's content show through the fill.
        /// </summary>
        private static SolidBrush DragBrush = new SolidBrush(Color.FromArgb(50, 0, 0, 255));
        private static Pen DragPen = new Pen(Color.Blue);
        private bool mDragRow;
        protected override void Paint(Graphics graphics,
            Rectangle clipBounds, Rectangle rowBounds,
                    int rowIndex, DataGridViewElementStates rowState,
                   bool isFirstDisplayedRow, bool isLastVisibleRow)
        {
            base.Paint(graphics, clipBounds, rowBounds,
                rowIndex, rowState, isFirstDisplayedRow, isLastVisibleRow);
            if (mDrawTop == true)
            {
                // Drawn one pixel above the row bounds, on the last pixel line of the row before
                // it.
                graphics.DrawLine(DragPen,
                      rowBounds.X,
                      rowBounds.Y - 1,
                      rowBounds.X + rowBounds.Width, rowBounds.Y - 1);
            }

            if (mDrawBottom == true)
            {
                graphics.DrawLine(DragPen,
                      rowBounds.X,
                      rowBounds.Y + rowBounds.Height - 1,
                      rowBounds.X + rowBounds.Width,
                      rowBounds.Y + rowBounds.Height - 1);
            }

            if (mDragRow == true)
            {
                // The fill is painted after the base row, so it covers the cell content as a tint.
                graphics.FillRectangle(DragBrush, rowBounds);
            }

        }

        public void SetDraggingOver(int sourceIndex)
        {
            var tmpTop = mDrawTop;
            var tmpBottom = mDrawBottom;
            // Hovering over the source row itself shows no line.
            if (sourceIndex == Index)
            {
                ClearDraggingOver();
                return;
            }
            // A source below this row (higher index) marks the top edge, and a source above it
            // marks the bottom edge. Dragging row 5 over row 2 marks row 2's top.
            if (sourceIndex > Index)
                mDrawTop = true;
            else
                mDrawBottom = true;

            // The grid is repainted only when a flag actually changed, which avoids a full refresh
            // on every DragOver call.
            if (tmpTop != mDrawTop || tmpBottom != mDrawBottom)
                DataGridView.Refresh();//forcing repaint
        }

        public void ClearDraggingOver()
        {
            var clearingState = false;
            if (mDrawBottom == true || mDrawTop == true)
            {
                clearingState = true;
            }

            mDrawTop = false;
            mDrawBottom = false;

            if (clearingState == true)
            {
                DataGridView.Refresh();
            }
        }

        public void SetDragRow(bool val)
        {
            mDragRow = val;
            // The grid is refreshed on every call, even when the value is unchanged.
            DataGridView.Refresh();
        }
    }
}
