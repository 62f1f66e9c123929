using System.Linq;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.userControls
{
    /// <summary>
    /// DataGridView whose tick boxes can be set for several rows at once: a click on the tick box
    /// of a selected row, or the space bar, gives every selected row the new value of that box.
    /// A click on the tick box of a row that is not selected only toggles that row.
    /// </summary>
    public class MultiCheckDataGridView : DataGridView
    {
        protected override void OnMouseDown(MouseEventArgs e)
        {
            var hit = HitTest(e.X, e.Y);
            // Handled here before the base class moves the selection to the clicked row, so the
            // other selected rows stay selected and follow.
            if (e.Button == MouseButtons.Left && hit.Type == DataGridViewHitTestType.Cell && IsCheckColumn(hit.ColumnIndex)
                && Rows[hit.RowIndex].Selected && SelectedRows.Count > 1)
            {
                var cell = Rows[hit.RowIndex].Cells[hit.ColumnIndex];
                SetCheckedOnSelectedRows(hit.ColumnIndex, !IsChecked(cell.Value));
                return;
            }
            base.OnMouseDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            var column = Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x is DataGridViewCheckBoxColumn && !x.ReadOnly);
            if (e.KeyCode == Keys.Space && column != null && SelectedRows.Count > 0)
            {
                // The new value is the opposite of the current row's, or of the first selected one.
                var row = CurrentRow != null && CurrentRow.Selected ? CurrentRow : SelectedRows[0];
                SetCheckedOnSelectedRows(column.Index, !IsChecked(row.Cells[column.Index].Value));
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        private bool IsCheckColumn(int columnIndex)
        {
            return columnIndex >= 0 && Columns[columnIndex] is DataGridViewCheckBoxColumn && !Columns[columnIndex].ReadOnly;
        }

        private static bool IsChecked(object value)
        {
            return value is bool b && b;
        }

        private void SetCheckedOnSelectedRows(int columnIndex, bool value)
        {
            EndEdit();
            foreach (DataGridViewRow row in SelectedRows)
            {
                row.Cells[columnIndex].Value = value;
            }
            // Pushes the new values into the bound objects at once.
            if (DataSource != null && BindingContext != null)
            {
                BindingContext[DataSource, DataMember].EndCurrentEdit();
            }
            Invalidate();
        }
    }
}
