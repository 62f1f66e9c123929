/*
 * Shows rooms in one grid and the selected room's functions in a second grid, where the user can
 * tick a function and give it a voice name. SetRoomItems loads the rooms, ordered by OrderIndex,
 * into the shared binding source and subscribes to every function's PropertyChanged. A name change
 * then reaches the function's VoiceTable.Function model, and mainForm.SetSaved(false) is called.
 * Selecting a room rebinds the items grid to that room's function list and greys out the name
 * cells that have no name. Clicking a sortable column header runs the sorter stored in that
 * column's Tag, and each click on the same column switches between its two orderings. OnClose
 * copies a pending edit in the selected item row into the model, and it runs before a sort and
 * when a room row is left.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.forms;

namespace be.cyladex.nbtbase.usercontrols
{
    public partial class ConfigureVoiceAssistance : UserControl
    {
        /// <summary>
        /// Index in dgrItems of the column bound to VoiceFriendlyName, found once in the
        /// constructor. OnClose reads it, and it stays 0 if no column matches.
        /// </summary>
        private readonly int indexVoiceFriendlyColunm;

        // bool flag to indicate whether currently changing selected row
        // in datagridview, this is to overcome the problem with realisation
        // that validating and validated events occur at difference time
        // when changing between selected rows
        // access this flag within RowLeave event handler of the
        // datagridview to check if row changing, if yes then
        // don't process those actions
        private bool isChangingRows;

        /// <summary>
        /// The handlers call SetSaved(false) on this whenever a name or an enabled box changes.
        /// </summary>
        public FormMain mainForm { get; set; }

        /// <summary>
        /// Replaces the room's function list with the one Item1 builds, then swaps Item1 and Item2.
        /// The next call on the same tuple therefore uses the opposite ordering. For example, the
        /// category tuple starts as (descending, ascending): the first click sorts descending, the
        /// second ascending, the third descending again.
        /// </summary>
        private Action<ItemVoiceRoomItemViewModel, MutableTuple<Func<ItemVoiceRoomItemViewModel, BindingList<ItemVoiceSelectionFunctionItemViewModel>>, Func<ItemVoiceRoomItemViewModel, BindingList<ItemVoiceSelectionFunctionItemViewModel>>>> sortExecution = (x, y) =>
        {
            x.FuntionsForRooms = y.Item1(x);
            var swap = y.Item1;
            y.Item1 = y.Item2;
            y.Item2 = swap;
        };

        /// <summary>
        /// Each sorter builds a new BindingList from an ordered copy of the same item objects, so
        /// the PropertyChanged subscriptions made in SetRoomItems still apply. OrderBy is stable,
        /// so items with equal keys keep their previous relative order.
        /// </summary>
        private Func<ItemVoiceRoomItemViewModel, BindingList<ItemVoiceSelectionFunctionItemViewModel>> sortByAscendingCategoryType =
            x => new BindingList<ItemVoiceSelectionFunctionItemViewModel>(x.FuntionsForRooms.OrderBy(y => y.CategoryType).ToList());

        private Func<ItemVoiceRoomItemViewModel, BindingList<ItemVoiceSelectionFunctionItemViewModel>> sortByDescendingCategoryType =
            x => new BindingList<ItemVoiceSelectionFunctionItemViewModel>(x.FuntionsForRooms.OrderByDescending(y => y.CategoryType).ToList());

        private Func<ItemVoiceRoomItemViewModel, BindingList<ItemVoiceSelectionFunctionItemViewModel>> sortByAscendingDefaultname =
            x => new BindingList<ItemVoiceSelectionFunctionItemViewModel>(x.FuntionsForRooms.OrderBy(y => y.DefaultName).ToList());

        private Func<ItemVoiceRoomItemViewModel, BindingList<ItemVoiceSelectionFunctionItemViewModel>> sortByDescendingDefaultName =
            x => new BindingList<ItemVoiceSelectionFunctionItemViewModel>(x.FuntionsForRooms.OrderByDescending(y => y.DefaultName).ToList());

        private Func<ItemVoiceRoomItemViewModel, BindingList<ItemVoiceSelectionFunctionItemViewModel>> sortByAscendingFunctionType =
            x => new BindingList<ItemVoiceSelectionFunctionItemViewModel>(x.FuntionsForRooms.OrderBy(y => y.FunctionType).ToList());

        private Func<ItemVoiceRoomItemViewModel, BindingList<ItemVoiceSelectionFunctionItemViewModel>> sortByDescendingFunctionType =
            x => new BindingList<ItemVoiceSelectionFunctionItemViewModel>(x.FuntionsForRooms.OrderByDescending(y => y.FunctionType).ToList());

        private Func<ItemVoiceRoomItemViewModel, BindingList<ItemVoiceSelectionFunctionItemViewModel>> sortByAscendingVoiceFriendlyName =
            x => new BindingList<ItemVoiceSelectionFunctionItemViewModel>(x.FuntionsForRooms.OrderBy(y => y.VoiceFriendlyName).ToList());

        private Func<ItemVoiceRoomItemViewModel, BindingList<ItemVoiceSelectionFunctionItemViewModel>> sortByDescendingVoiceFriendlyName =
            x => new BindingList<ItemVoiceSelectionFunctionItemViewModel>(x.FuntionsForRooms.OrderByDescending(y => y.VoiceFriendlyName).ToList());

        /// <summary>
        /// Column indexes and Tags depend on the designer-created columns, so InitializeComponent
        /// must run first.
        /// </summary>
        public ConfigureVoiceAssistance()
        {
            InitializeComponent();

            // Breaks at the first column bound to VoiceFriendlyName, so if there were duplicates
            // only the first would be used.
            for (var x = 0; x < dgrItems.Columns.Count; x++)
            {
                if (dgrItems.Columns[x].DataPropertyName == "VoiceFriendlyName")
                {
                    indexVoiceFriendlyColunm = x;
                    break;
                }
            }
            // Only the four columns given a Tag here sort on a header click; the enabled check box
            // column has no Tag, so clicking its header is ignored.
            SetSortingOnColumns();
            dgrItems.ColumnHeaderMouseClick += DgrItems_ColumnHeaderMouseClick;
        }

        /// <summary>
        /// Toggles the cell's ReadOnly and colours it to match. dgrItems_CellPainting reads
        /// ReadOnly again to choose the background of the name column.
        /// </summary>
        private void EnableCell(DataGridViewCell dc, bool enabled)
        {
            dc.ReadOnly = !enabled;
            if (enabled)
            {
                dc.Style.BackColor = dc.OwningColumn.DefaultCellStyle.BackColor;
                dc.Style.ForeColor = dc.OwningColumn.DefaultCellStyle.ForeColor;
                dc.Style.SelectionForeColor = Color.Black;
            }
            else
            {
                dc.Style.BackColor = Color.LightGray;
                dc.Style.ForeColor = Color.DarkGray;
            }
        }
        /// <summary>
        /// Commits the name being typed in the selected item row, since an unfinished edit is not
        /// yet in the bound item. A null stored name is compared as empty, so an untouched empty
        /// cell causes no write. Example: stored null, cell showing "Hall" gives "" != "Hall", so
        /// both the model's Name and VoiceFriendlyName become "Hall". MultiSelect is off, so only
        /// row 0 is checked.
        /// </summary>
        public void OnClose()
        {

            if (dgrItems.SelectedRows.Count > 0 &&
                ((dgrItems.SelectedRows[0].DataBoundItem as ItemVoiceSelectionFunctionItemViewModel).VoiceFriendlyName ?? string.Empty) !=
                dgrItems.SelectedRows[0].Cells[indexVoiceFriendlyColunm].EditedFormattedValue.ToString())
            {
                ItemVoiceSelectionFunctionItemViewModel item = dgrItems.SelectedRows[0].DataBoundItem as ItemVoiceSelectionFunctionItemViewModel;
                ((VoiceTable.Function)item.Model).Name = dgrItems.SelectedRows[0].Cells[indexVoiceFriendlyColunm].EditedFormattedValue.ToString();
                item.VoiceFriendlyName = dgrItems.SelectedRows[0].Cells[indexVoiceFriendlyColunm].EditedFormattedValue.ToString();
            }
        }

        /// <summary>
        /// Replaces all rooms in the shared binding source and prepares the items grid. Each
        /// function's PropertyChanged is hooked here.
        /// </summary>
        public void SetRoomItems(IList<ItemVoiceRoomItemViewModel> roomItems)
        {
            itemVoiceRoomItemViewModelBindingSource.Clear();
            foreach (var z in roomItems.OrderBy(x => x.OrderIndex))
            {
                itemVoiceRoomItemViewModelBindingSource.Add(z);
            }

            // Every function in every room is hooked, not only those of the room shown, so renames
            // reach the model whichever room they belong to.
            foreach (var z in roomItems.SelectMany(x => x.FuntionsForRooms))
            {
                z.PropertyChanged += Item_PropertyChanged;
            }

            // Only the rows of the room the items grid shows at this moment are touched. A
            // function that already has a name gets its box ticked and an editable name cell; the
            // others get a greyed, read-only cell.
            foreach (DataGridViewRow dr in dgrItems.Rows.Cast<DataGridViewRow>())
            {
                DataGridViewCheckBoxCell dcb = dr.Cells[isEnabledDataGridViewCheckBoxColumn.Index] as DataGridViewCheckBoxCell;
                ItemVoiceSelectionFunctionItemViewModel fy = dr.DataBoundItem as ItemVoiceSelectionFunctionItemViewModel;

                if (!string.IsNullOrEmpty(fy.VoiceFriendlyName))
                {
                    dcb.Value  = true;
                }
                EnableCell(dgrItems.Rows[dcb.RowIndex].Cells[voiceFriendlyNameDataGridViewTextBoxColumn.Index], !string.IsNullOrEmpty(fy.VoiceFriendlyName));
            }
            // Repaints so the new ReadOnly state and colours show at once.
            dgrItems.Refresh();
        } 

        /// <summary>
        /// Gives each sortable column a closure that captures its own MutableTuple of two sorters
        /// and stores that closure in the column's Tag. The tuple is shared by all rooms, so the
        /// toggle state belongs to the column, not the room: sorting room A by default name
        /// ascending and then clicking the same header in room B sorts B descending.
        /// </summary>
        private void SetSortingOnColumns()
        {
            // Category starts with the descending sorter, so its first click sorts descending; the
            // other three columns start ascending.
            var catTypeTuple =
                new MutableTuple<Func<ItemVoiceRoomItemViewModel, BindingList<ItemVoiceSelectionFunctionItemViewModel>>, Func<ItemVoiceRoomItemViewModel, BindingList<ItemVoiceSelectionFunctionItemViewModel>>>(sortByDescendingCategoryType, sortByAscendingCategoryType);
            Action<ItemVoiceRoomItemViewModel, Action<ItemVoiceRoomItemViewModel, MutableTuple<Func<ItemVoiceRoomItemViewModel, BindingList<ItemVoiceSelectionFunctionItemViewModel>>, Func<ItemVoiceRoomItemViewModel, BindingList<ItemVoiceSelectionFunctionItemViewModel>>>>> categoryTypeSortExecution = (x, y) => y(x, catTypeTuple);
            categoryTypeDataGridViewTextBoxColumn.Tag = categoryTypeSortExecution;
            var defaultNameTuple =
                new MutableTuple<Func<ItemVoiceRoomItemViewModel, BindingList<ItemVoiceSelectionFunctionItemViewModel>>, Func<ItemVoiceRoomItemViewModel, BindingList<ItemVoiceSelectionFunctionItemViewModel>>>(sortByAscendingDefaultname, sortByDescendingDefaultName);
            Action<ItemVoiceRoomItemViewModel, Action<ItemVoiceRoomItemViewModel, MutableTuple<Func<ItemVoiceRoomItemViewModel , BindingList<ItemVoiceSelectionFunctionItemViewModel>>, Func<ItemVoiceRoomItemViewModel , BindingList<ItemVoiceSelectionFunctionItemViewModel>>>>> defaultNameSortExecution = (x, y) => y(x, defaultNameTuple);
            DefaultNameColumn.Tag = defaultNameSortExecution;

            var functionTypeTuple =
               new MutableTuple<Func<ItemVoiceRoomItemViewModel, BindingList<ItemVoiceSelectionFunctionItemViewModel>> , Func<ItemVoiceRoomItemViewModel, BindingList<ItemVoiceSelectionFunctionItemViewModel>>>(sortByAscendingFunctionType, sortByDescendingFunctionType);
            Action<ItemVoiceRoomItemViewModel, Action<ItemVoiceRoomItemViewModel, MutableTuple<Func<ItemVoiceRoomItemViewModel , BindingList<ItemVoiceSelectionFunctionItemViewModel>>, Func<ItemVoiceRoomItemViewModel, BindingList<ItemVoiceSelectionFunctionItemViewModel>>>>> functionTypeSortExecution = (x, y) => y(x, functionTypeTuple);
            FunctionType.Tag = functionTypeSortExecution;

            var voiceFriendlyTuple =
               new MutableTuple<Func<ItemVoiceRoomItemViewModel, BindingList<ItemVoiceSelectionFunctionItemViewModel>>, Func<ItemVoiceRoomItemViewModel, BindingList<ItemVoiceSelectionFunctionItemViewModel>>>(sortByAscendingVoiceFriendlyName, sortByDescendingVoiceFriendlyName);
            Action<ItemVoiceRoomItemViewModel, Action<ItemVoiceRoomItemViewModel, MutableTuple<Func<ItemVoiceRoomItemViewModel, BindingList<ItemVoiceSelectionFunctionItemViewModel>>, Func<ItemVoiceRoomItemViewModel, BindingList<ItemVoiceSelectionFunctionItemViewModel>>>>> voiceFriendlyNameSortExecution = (x, y) => y(x, voiceFriendlyTuple);
            voiceFriendlyNameDataGridViewTextBoxColumn.Tag = voiceFriendlyNameSortExecution;
        }

        /// <summary>
        /// Reacts only to VoiceFriendlyName changes. It writes the new name into the underlying
        /// VoiceTable.Function model and marks the main form as unsaved.
        /// </summary>
        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "VoiceFriendlyName")
            {
                ItemVoiceSelectionFunctionItemViewModel f = sender as ItemVoiceSelectionFunctionItemViewModel;
                ((VoiceTable.Function)f.Model).Name = f.VoiceFriendlyName;
                mainForm.SetSaved(false);
            }
        }

        /// <summary>
        /// Sorts the current room's function list by the clicked column.
        /// </summary>
        private void DgrItems_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            // CurrentRow is null when no room is selected, and then the click does nothing.
            var currentRoom = dgrRooms.CurrentRow?.DataBoundItem as ItemVoiceRoomItemViewModel;

            DataGridViewColumn newColumn = dgrItems.Columns[e.ColumnIndex];

            if (newColumn.Tag == null || currentRoom == null)
            {
                return;
            }

            // Commits a pending name edit before the list is replaced, so the typed text is not
            // lost.
            OnClose();

            Action<ItemVoiceRoomItemViewModel, Action<ItemVoiceRoomItemViewModel, MutableTuple<Func<ItemVoiceRoomItemViewModel, BindingList<ItemVoiceSelectionFunctionItemViewModel>>, Func<ItemVoiceRoomItemViewModel, BindingList<ItemVoiceSelectionFunctionItemViewModel>>>>> sortingFunction = (Action<ItemVoiceRoomItemViewModel, Action<ItemVoiceRoomItemViewModel, MutableTuple<Func<ItemVoiceRoomItemViewModel, BindingList<ItemVoiceSelectionFunctionItemViewModel>>, Func<ItemVoiceRoomItemViewModel, BindingList<ItemVoiceSelectionFunctionItemViewModel>>>>>)newColumn.Tag;
            // The stored closure passes its captured tuple to sortExecution, which sorts the
            // room's list and swaps the tuple for the next click.
            sortingFunction(currentRoom, sortExecution);
            
            // true signals that the schema may have changed, so bound controls reread the rooms
            // and their lists.
            itemVoiceRoomItemViewModelBindingSource.ResetBindings(true);
        }

        /// <summary>
        /// Initialises editable state of functions in dgrItems each time the
        /// current room is changed
        /// </summary>
        private void dgrRooms_SelectionChanged(object sender, EventArgs e)
        {
            // The items grid shows the current room's functions; it is bound to that list itself
            // because a DataMember of the rooms' binding source gives no rows under Mono.
            dgrItems.DataMember = null;
            // With no current room the grid gets a null source and shows no rows.
            dgrItems.DataSource = (dgrRooms.CurrentRow?.DataBoundItem as ItemVoiceRoomItemViewModel)?.FuntionsForRooms;
            // Unlike SetRoomItems, this loop only sets the editable state of the name cells and
            // leaves the check boxes as bound.
            foreach (DataGridViewRow dr in dgrItems.Rows.Cast<DataGridViewRow>())
            {
                DataGridViewCheckBoxCell dcb = dr.Cells[isEnabledDataGridViewCheckBoxColumn.Index] as DataGridViewCheckBoxCell;
                ItemVoiceSelectionFunctionItemViewModel fy = dr.DataBoundItem as ItemVoiceSelectionFunctionItemViewModel;
                
                EnableCell(dgrItems.Rows[dcb.RowIndex].Cells[voiceFriendlyNameDataGridViewTextBoxColumn.Index], !string.IsNullOrEmpty(fy.VoiceFriendlyName));
            }
        }

        /// <summary>
        /// Handles clicks on the enabled check box of a function row.
        /// </summary>
        private void dgrItems_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgr = sender as DataGridView;
            // Header clicks give row index -1.
            if (e.RowIndex == -1)
            {
                return;
            }

            if (e.ColumnIndex == isEnabledDataGridViewCheckBoxColumn.Index)
            {
                DataGridViewCheckBoxCell ch = dgr.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewCheckBoxCell;
                // EditedFormattedValue is read because the check box's new state is not committed
                // to Value yet when this event fires.
                EnableCell(dgr.Rows[e.RowIndex].Cells[voiceFriendlyNameDataGridViewTextBoxColumn.Index], (bool)ch.EditedFormattedValue);
                if ((bool)ch.EditedFormattedValue == true)
                {
                    // Ticking moves the current cell to the name cell and pre-fills it with the
                    // existing name or else the default name. For example, a function with
                    // DefaultName "Lamp" and no name gets "Lamp".
                    dgr.CurrentCell = dgr.Rows[e.RowIndex].Cells[voiceFriendlyNameDataGridViewTextBoxColumn.Index];
                    DataGridViewCell cc = dgr.Rows[e.RowIndex].Cells[voiceFriendlyNameDataGridViewTextBoxColumn.Index];
                    ItemVoiceSelectionFunctionItemViewModel fm = dgr.Rows[e.RowIndex].DataBoundItem as ItemVoiceSelectionFunctionItemViewModel;

                    if (!string.IsNullOrEmpty(fm.VoiceFriendlyName))
                    {
                        cc.Value = fm.VoiceFriendlyName;
                    }
                    else
                    {
                        cc.Value = fm.DefaultName;
                    }
                }
                // Runs whether the box was ticked or cleared.
                mainForm.SetSaved(false);
            }
        }

        /// <summary>
        /// Custom painting for the name column's data cells only.
        /// </summary>
        private void dgrItems_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex != voiceFriendlyNameDataGridViewTextBoxColumn.Index)
            {
                return;
            }
            if (e.RowIndex == -1)
            {
                return;
            }
            // The background follows ReadOnly as set by EnableCell: grey when disabled, white when
            // editable.
            if (dgrItems.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
            {
                e.Graphics.FillRectangle(Brushes.LightGray , e.CellBounds);
            }
            else
            {
                e.Graphics.FillRectangle(Brushes.White, e.CellBounds);
            }
               
            // Background and selection background are left out so a selected row's name cell keeps
            // the colour just filled. Handled stops the default painting from drawing over it.
            e.Paint(e.CellBounds, e.PaintParts & ~DataGridViewPaintParts.Background & ~DataGridViewPaintParts.SelectionBackground);
            e.Handled = true;
        }

        /// <summary>
        /// Settles a function row's enabled state and name when the user leaves it.
        /// </summary>
        private void DgrItems_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            // The flag is set by dgrRooms_RowLeave, so the first item RowLeave after a room change
            // is skipped and the flag is cleared for the next one.
            if (isChangingRows)
            {
                isChangingRows = false;
                return;
            }

            DataGridView dgr = sender as DataGridView;
            if (e.RowIndex == -1)
            {
                return;
            }
            // The cell references are taken before the try block; the reads and writes inside it
            // are guarded.
            DataGridViewCell cc = dgr.Rows[e.RowIndex].Cells[voiceFriendlyNameDataGridViewTextBoxColumn.Index];
            DataGridViewCheckBoxCell ck = dgr.Rows[e.RowIndex].Cells[isEnabledDataGridViewCheckBoxColumn.Index] as DataGridViewCheckBoxCell;

            try
            {
                ItemVoiceSelectionFunctionItemViewModel fm = dgr.Rows[e.RowIndex].DataBoundItem as ItemVoiceSelectionFunctionItemViewModel;

                // A ticked box with an empty name, both in the editor and in the stored value, is
                // undone: the box is cleared, the name set to null and the cell greyed. Example:
                // ticking, then clearing the pre-filled text and leaving the row, ends unticked.
                if (string.IsNullOrEmpty((string)cc.EditedFormattedValue) && string.IsNullOrEmpty((string)cc.Value) && (bool)ck.EditedFormattedValue)
                {
                    ck.Value = ck.FalseValue;
                    fm.VoiceFriendlyName = null;
                    EnableCell(cc, false);
                    return;
                }

                // A cleared box drops any stored name.
                if ((bool)ck.EditedFormattedValue == false)
                {
                    fm.VoiceFriendlyName = null;
                    ck.Value = ck.FalseValue;
                }
                else
                {
                    // A ticked box whose stored Value still reads false gets TrueValue written, so
                    // the stored value matches what is shown.
                    if (!(bool)ck.Value) // This is here because of a row validation conflict, the cell's value is not updated prior to this line
                    ck.Value = ck.TrueValue;
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs before the selected room changes.
        /// </summary>
        private void dgrRooms_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            // part of the logic to override the
            // problem with the difference between
            // validating and validated events when
            // changing between selected rows
            if ((sender as DataGridView).Focused)
            {
                // The rooms grid has focus when the user is moving between rooms, so the items
                // grid's next RowLeave is told to skip its checks.
                isChangingRows = true;
            }

            // Commits the selected function's pending name before its room is left.
            OnClose();
        }

        /// <summary>
        /// Its items are settable, unlike System.Tuple, so sortExecution can swap them in place and
        /// the swap persists in the tuple captured by the column's closure.
        /// </summary>
        private class MutableTuple<T1, T2>
        {
            public MutableTuple(T1 item1, T2 item2)
            {
                Item1 = item1;
                Item2 = item2;
            }

            public T1 Item1 { get; set; }

            public T2 Item2 { get; set; }
        }
    }
}
