/*
 * Each grid row carries its view model in Tag, and every edit or move works on that object, not on
 * the cell text. While the grids are refilled, _filling makes the CellValueChanged handlers ignore
 * the rows being added. Selecting a room refills the function grid. The up and down buttons act on
 * whichever grid last got focus, as kept in _lastGrid. Callers set the two synchronize actions and
 * then call SetRoomItems.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase.Classes;

namespace be.cyladex.nbtbase.usercontrols
{
    /// <summary>
    /// Chooses which rooms and functions of an Opus or Pentus table the panel shows, which
    /// functions ask for a passcode or are read-only, and their order. The rooms are listed on
    /// top, the functions of the selected room below. Each change is written to the row's view
    /// model and handed to SynchronizeRoomChangesToModel or SynchronizeFunctionChangesToModel,
    /// which copy it into the table.
    /// </summary>
    public class ItemSelection : UserControl
    {
        private readonly DataGridView _rooms;
        private readonly DataGridView _functions;
        private readonly Button _up;
        private readonly Button _down;
        /// <summary>
        /// Kept in display order; Move swaps entries in this list directly.
        /// </summary>
        private List<ItemSelectionRoomItemViewModel> _roomItems = new List<ItemSelectionRoomItemViewModel>();
        /// <summary>
        /// True while rows are added, so their value events are not taken for edits.
        /// </summary>
        private bool _filling;
        /// <summary>
        /// Null until a grid gets focus; until then the buttons move rooms.
        /// </summary>
        private DataGridView _lastGrid;

        /// <summary>
        /// May be left null; it is invoked only when set.
        /// </summary>
        public Action<ItemSelectionRoomItemViewModel> SynchronizeRoomChangesToModel { get; set; }

        public Action<ItemSelectionFunctionItemViewModel> SynchronizeFunctionChangesToModel { get; set; }

        public ItemSelection()
        {
            _rooms = NewGrid();
            _rooms.Columns.Add(new DataGridViewCheckBoxColumn { Name = "IsVisible", HeaderText = "Visible", Width = 50 });
            _rooms.Columns.Add(new DataGridViewTextBoxColumn { Name = "RoomName", HeaderText = "Room", ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            // A new current room refills the function grid with that room's functions.
            _rooms.SelectionChanged += (s, e) => FillFunctions();
            _rooms.CellValueChanged += RoomCellValueChanged;

            _functions = NewGrid();
            _functions.Columns.Add(new DataGridViewCheckBoxColumn { Name = "IsVisible", HeaderText = "Visible", Width = 50 });
            _functions.Columns.Add(new DataGridViewTextBoxColumn { Name = "FunctionName", HeaderText = "Function", ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            _functions.Columns.Add(new DataGridViewTextBoxColumn { Name = "FunctionDescription", HeaderText = "Address", ReadOnly = true, Width = 80 });
            _functions.Columns.Add(new DataGridViewTextBoxColumn { Name = "CategoryType", HeaderText = "Category", ReadOnly = true, Width = 100 });
            _functions.Columns.Add(new DataGridViewCheckBoxColumn { Name = "IsPasscodeProtected", HeaderText = "Passcode", Width = 60 });
            _functions.Columns.Add(new DataGridViewImageColumn { Name = "ProtectedImage", HeaderText = "Protected", ReadOnly = true, Width = 60 });
            _functions.Columns.Add(new DataGridViewCheckBoxColumn { Name = "IsReadOnly", HeaderText = "Read only", Width = 60 });
            _functions.CellValueChanged += FunctionCellValueChanged;
            foreach (var grid in new[] { _rooms, _functions })
            {
                // Local copy so that each lambda keeps its own grid.
                var g = grid;
                // A check box counts as changed only once committed; commit at the click.
                g.CurrentCellDirtyStateChanged += (s, e) => { if (g.IsCurrentCellDirty) g.CommitEdit(DataGridViewDataErrorContexts.Commit); };
                g.Enter += (s, e) => _lastGrid = g;
            }

            _up = new Button { Text = "▲", Width = 30, Dock = DockStyle.Top };
            _down = new Button { Text = "▼", Width = 30, Dock = DockStyle.Top };
            // -1 moves up, +1 moves down.
            _up.Click += (s, e) => Move(-1);
            _down.Click += (s, e) => Move(1);

            var split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            split.Panel1.Controls.Add(_rooms);
            split.Panel2.Controls.Add(_functions);
            var buttons = new Panel { Dock = DockStyle.Right, Width = 32 };
            buttons.Controls.Add(_down);
            buttons.Controls.Add(_up);
            Controls.Add(split);
            Controls.Add(buttons);
        }

        /// <summary>
        /// Shows these rooms, in the order of their OrderIndex.
        /// </summary>
        public void SetRoomItems(IList<ItemSelectionRoomItemViewModel> rooms)
        {
            // Null becomes an empty list; the sorted copy leaves the caller's list in its order.
            _roomItems = (rooms ?? new List<ItemSelectionRoomItemViewModel>()).OrderBy(x => x.OrderIndex).ToList();
            // Selects the first room.
            FillRooms(0);
        }

        private static DataGridView NewGrid()
        {
            return new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoGenerateColumns = false
            };
        }

        /// <summary>
        /// Read from the row's Tag; null when no row is current.
        /// </summary>
        private ItemSelectionRoomItemViewModel SelectedRoom =>
            _rooms.CurrentRow == null ? null : _rooms.CurrentRow.Tag as ItemSelectionRoomItemViewModel;

        private void FillRooms(int selected)
        {
            _filling = true;
            _rooms.Rows.Clear();
            foreach (var room in _roomItems)
            {
                // Values follow the column order: IsVisible, then RoomName; Rows.Add returns the
                // new row's index.
                var row = _rooms.Rows[_rooms.Rows.Add(room.IsVisible, room.RoomName)];
                row.Tag = room;
            }
            _filling = false;
            // Out of range, for example with no rooms, no row is selected.
            if (_rooms.Rows.Count > selected)
                _rooms.CurrentCell = _rooms.Rows[selected].Cells[1];
            // Called directly too, so the function grid follows the new room list in every case,
            // including an empty one.
            FillFunctions();
        }

        private void FillFunctions(int selected = 0)
        {
            _filling = true;
            _functions.Rows.Clear();
            var room = SelectedRoom;
            // A room without a function list shows an empty grid.
            if (room != null && room.FuntionsForRooms != null)
            {
                foreach (var function in room.FuntionsForRooms.OrderBy(x => x.OrderIndex))
                {
                    // Values follow the seven columns in order, the image included.
                    var row = _functions.Rows[_functions.Rows.Add(function.IsVisible, function.FunctionName, function.FunctionDescription,
                        function.CategoryType, function.IsPasscodeProtected, function.ProtectedImage, function.IsReadOnly)];
                    row.Tag = function;
                }
            }
            _filling = false;
            if (_functions.Rows.Count > selected)
                _functions.CurrentCell = _functions.Rows[selected].Cells[1];
        }

        private void RoomCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row.
            if (_filling || e.RowIndex < 0) return;
            var room = (ItemSelectionRoomItemViewModel)_rooms.Rows[e.RowIndex].Tag;
            // IsVisible is the only editable room column, so it is read whichever cell raised the
            // event.
            room.IsVisible = (bool)_rooms.Rows[e.RowIndex].Cells["IsVisible"].Value;
            SynchronizeRoomChangesToModel?.Invoke(room);
        }

        private void FunctionCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_filling || e.RowIndex < 0) return;
            var row = _functions.Rows[e.RowIndex];
            var function = (ItemSelectionFunctionItemViewModel)row.Tag;
            // All three flags are read whichever cell changed, so the view model always matches
            // the row.
            function.IsVisible = (bool)row.Cells["IsVisible"].Value;
            function.IsPasscodeProtected = (bool)row.Cells["IsPasscodeProtected"].Value;
            function.IsReadOnly = (bool)row.Cells["IsReadOnly"].Value;
            SynchronizeFunctionChangesToModel?.Invoke(function);
        }

        /// <summary>
        /// Moves the selected function one place up or down in its room when the function list was
        /// used last, else the selected room. The order indexes are renumbered
        /// from 0 and every row whose index changed is handed to the synchronize action.
        /// </summary>
        private void Move(int step)
        {
            if (_lastGrid == _functions && _functions.CurrentRow != null && SelectedRoom != null)
            {
                // Sorted the same way as the grid, so the current row index is also the index in
                // this list.
                var list = SelectedRoom.FuntionsForRooms.OrderBy(x => x.OrderIndex).ToList();
                var index = _functions.CurrentRow.Index;
                // Swap fails when the target lies outside the list, e.g. up on row 0 gives -1, and
                // nothing moves.
                if (!Swap(list, index, index + step)) return;
                // Example: A, B, C with indexes 0, 1, 2; moving B up gives B, A, C, so B gets 0
                // and A gets 1, and only these two are synchronized.
                Renumber(list, (f, i) => f.OrderIndex = i, f => f.OrderIndex, f => SynchronizeFunctionChangesToModel?.Invoke(f));
                // Refills and keeps the moved function selected at its new place.
                FillFunctions(index + step);
            }
            else if (_rooms.CurrentRow != null)
            {
                var index = _rooms.CurrentRow.Index;
                // Swapped in place, so _roomItems stays in display order.
                if (!Swap(_roomItems, index, index + step)) return;
                Renumber(_roomItems, (r, i) => r.OrderIndex = i, r => r.OrderIndex, r => SynchronizeRoomChangesToModel?.Invoke(r));
                // Refills and keeps the moved room selected at its new place.
                FillRooms(index + step);
            }
        }

        private static bool Swap<T>(List<T> list, int a, int b)
        {
            if (a < 0 || b < 0 || a >= list.Count || b >= list.Count) return false;
            var item = list[a];
            list[a] = list[b];
            list[b] = item;
            return true;
        }

        private static void Renumber<T>(List<T> list, Action<T, int> set, Func<T, int> get, Action<T> changed)
        {
            for (int i = 0; i < list.Count; i++)
            {
                // Rows already at their index are skipped and not synchronized; gaps close too,
                // e.g. 0, 2, 5 become 0, 1, 2.
                if (get(list[i]) == i) continue;
                set(list[i], i);
                changed(list[i]);
            }
        }
    }
}
