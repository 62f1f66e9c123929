/*
 * Shows every room as a grid row with a visibility checkbox. Init first lists the rooms in the
 * caller's visible list, checked and in that list's order. It then lists the remaining rooms,
 * unchecked and in allRooms order, skipping key 0. Clicking a checkbox changes only the bound
 * RoomProperty.Visible. ConfirmChanges then clears the caller's list and refills it from the
 * checked rows in grid order.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.userControls;
using be.cyladex.nbtfile.doip;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.usercontrols
{
    public class RoomSelector : UserControl
    {

        private BindingList<RoomProperty> mRoomProperties = new BindingList<RoomProperty>();
        private List<int> mVisibleRooms;
        private TTSortedList<int, TTRoom> mAllRooms;
        private IContainer components;
        private MultiCheckDataGridView dtgRooms;

        public RoomSelector()
        {
            InitializeComponent();

            // With auto-generation off, only the two columns added below appear, bound by property
            // name. The checkbox column is editable and the name column is read-only.
            dtgRooms.AutoGenerateColumns = false;
            var visibleColumn = new DataGridViewCheckBoxColumn { DataPropertyName = nameof(RoomProperty.Visible), AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader};
            dtgRooms.Columns.Add(visibleColumn);
            var nameColumn = new DataGridViewTextBoxColumn { DataPropertyName = nameof(RoomProperty.Name), ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill };
            dtgRooms.Columns.Add(nameColumn);


        }

        public void Init(List<int> visibleRooms, TTSortedList<int, TTRoom> allRooms)
        {
            // Removes entries from the caller's own list in place, before anything is shown.
            RemoveNonExistingRooms(visibleRooms, allRooms);
            mVisibleRooms = visibleRooms;
            mAllRooms = allRooms;

            foreach (int vr in visibleRooms)
            {
                if (allRooms.ContainsKey(vr))
                    mRoomProperties.Add(new RoomProperty(true, allRooms[vr].Name, vr));
            }

            foreach (var pair in allRooms)
            {
                // Room 0 is never offered as an unchecked row.
                if (visibleRooms.Contains(pair.Key) == false && pair.Key != 0)
                    mRoomProperties.Add(new RoomProperty(false, pair.Value.Name, pair.Key));
            }
            dtgRooms.DataSource = mRoomProperties;

        }

        /// <summary>
        /// After RemoveAt, x-- makes the loop re-check the element that moved into the freed slot.
        /// For example, in [3,9,9,4] with 9 missing, index 1 is removed twice, leaving [3,4].
        /// </summary>
        private void RemoveNonExistingRooms(List<int> toCheck, TTSortedList<int,TTRoom> ExistingRooms)
        {
            for (int x = 0; x < toCheck.Count; x++)
            {
                if (ExistingRooms.ContainsKey(toCheck[x]) == false)
                {
                    toCheck.RemoveAt(x);
                    x--;
                }
            }

        }


        /// <summary>
        /// Requires Init to have run first, since mVisibleRooms is null until then. Rooms keep
        /// their grid order: previously visible rooms come first, followed by newly checked ones.
        /// </summary>
        internal void ConfirmChanges()
        {
            mVisibleRooms.Clear();
            foreach(var prop in mRoomProperties)
            {
                if (prop.Visible)
                    mVisibleRooms.Add(prop.GetRoomNumber());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RoomSelector));
            this.dtgRooms = new MultiCheckDataGridView();
            ((ISupportInitialize)(this.dtgRooms)).BeginInit();
            this.SuspendLayout();
            // 
            // dtgRooms
            // 
            this.dtgRooms.AllowUserToAddRows = false;
            this.dtgRooms.AllowUserToDeleteRows = false;
            this.dtgRooms.AllowUserToResizeColumns = false;
            this.dtgRooms.AllowUserToResizeRows = false;
            this.dtgRooms.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgRooms.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgRooms.ColumnHeadersVisible = false;
            resources.ApplyResources(this.dtgRooms, "dtgRooms");
            this.dtgRooms.Name = "dtgRooms";
            this.dtgRooms.RowHeadersVisible = false;
            this.dtgRooms.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 
            // RoomSelector
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dtgRooms);
            this.Name = "RoomSelector";
            ((ISupportInitialize)(this.dtgRooms)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One grid row; Visible is the only settable property, so it is the only editable one, and
        /// the room number stays hidden from the grid.
        /// </summary>
        private class RoomProperty
        {
            private int mRoomNr;
            private bool mVisible;
            private string mName;

            public bool Visible { get => mVisible; set => mVisible = value; }
            public string Name { get => mName; }

            internal RoomProperty(bool visible, string name, int roomNr)
            {
                mName = name;
                Visible = visible;
                mRoomNr = roomNr;
            }

            internal int GetRoomNumber()
            {
                return mRoomNr;
            }
        }
    }
}
