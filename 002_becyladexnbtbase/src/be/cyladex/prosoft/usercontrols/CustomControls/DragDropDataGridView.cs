/*
 * Lets the user drag the grid's selected rows. A left press on a row that is already selected,
 * with no modifier keys held, records a small box around the press point. Moving the pointer
 * outside that box starts a move drag of the selected rows.
 */
using System.Drawing;
using System.Windows.Forms;

namespace be.cyladex.prosoft.usercontrols.CustomControls
{
    public class DragDropDataGridView : DataGridView
    {
        private Rectangle dragBoxFromMouseDown;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Skipping base.OnMouseDown on this path leaves the current selection unchanged, so
            // every selected row stays part of the drag.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left
            && ModifierKeys == Keys.None
            && this.SelectedRows.Count > 0
            && this.HitTest(e.X, e.Y).RowIndex >= 0
            && this.SelectedRows.Contains(this.Rows[this.HitTest(e.X, e.Y).RowIndex]))
            {
                Size dragSize = SystemInformation.DragSize;
                // The box is centred on the press point and sized to the system drag size; with a
                // 4 by 4 size, a press at (100, 50) gives a box from (98, 48) to (102, 52).
                dragBoxFromMouseDown = new Rectangle(
                    new Point(e.X - (dragSize.Width / 2),
                              e.Y - (dragSize.Height / 2)),
                    dragSize);
            }
            else
            {
                dragBoxFromMouseDown = Rectangle.Empty;
                base.OnMouseDown(e);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left 
            && dragBoxFromMouseDown != Rectangle.Empty 
            && !this.dragBoxFromMouseDown.Contains(e.Location))
            {
                this.DoDragDrop(this.SelectedRows, DragDropEffects.Move);
            }
            base.OnMouseMove(e);
        }
    }
}
