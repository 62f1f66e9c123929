/*
 * Builds its whole layout in code and needs no designer file. The constructor takes the given
 * dimmer, or has the table manager create one, before it builds the controls and fills them from
 * the dimmer's fields. Cancel only closes the dialog and writes nothing back. OK copies the name,
 * the room and the three channel function sets back onto that dimmer, exposes it as NewDevice,
 * hands it to AddRgbDimmer and marks the main form unsaved.
 */
using System;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// Editor of one RGB dimmer (function 217): its name, its room and the function sets of the
    /// red, green and blue channels. Opened without a dimmer it creates a new one on the active
    /// central unit; OK adds the dimmer to the table.
    /// </summary>
    public class FormRGB : Form
    {
        private const int RgbFunction = 217;

        private readonly FormList _frmList;
        private readonly TTRGBDimmer _rgbDimmer;

        private readonly TextBox txbName = new TextBox();
        private readonly ComboBox cmbRooms = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly FncSelector fncSelectorRed = new FncSelector();
        private readonly FncSelector fncSelectorGreen = new FncSelector();
        private readonly FncSelector fncSelectorBlue = new FncSelector();
        private readonly Button btnOK = new Button { Text = "OK" };
        private readonly Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };

        /// <summary>
        /// The dimmer once OK was pressed; null while the dialog is open or after Cancel.
        /// </summary>
        public TTRGBDimmer NewDevice { get; private set; }

        public FormRGB(TTRGBDimmer rgbDimmer, FormList parent)
        {
            _frmList = parent;
            // The dimmer must exist before FillControls runs, so creating it comes first.
            _rgbDimmer = rgbDimmer ?? WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CreateRgbFunction(WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
            InitializeComponent();
            FillControls();
        }

        private void InitializeComponent()
        {
            Text = _frmList?.RsmPS?.GetString("IDS_RGB") ?? "RGB";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;

            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            AddRow(layout, "Name", txbName);
            AddRow(layout, "Room", cmbRooms);
            AddRow(layout, "Red", fncSelectorRed);
            AddRow(layout, "Green", fncSelectorGreen);
            AddRow(layout, "Blue", fncSelectorBlue);

            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill, AutoSize = true };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);
            layout.Controls.Add(buttons, 1, layout.RowCount);

            Controls.Add(layout);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // Enter triggers btnOK and Esc triggers btnCancel.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            btnOK.Click += btnOK_Click;
        }

        private static void AddRow(TableLayoutPanel layout, string label, Control control)
        {
            // RowCount serves as the index of the next free row. After the five rows it is 5, so
            // the button panel added afterwards lands in row 5, under the last selector.
            layout.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left }, 0, layout.RowCount);
            control.Dock = DockStyle.Fill;
            layout.Controls.Add(control, 1, layout.RowCount);
            layout.RowCount++;
        }

        private void FillControls()
        {
            txbName.Text = _rgbDimmer.Name;

            var doipTable = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
            // With no rooms the combo stays empty, and OK then leaves the dimmer's room as it was.
            TTSortedList<int, TTRoom> rooms = doipTable.Rooms ?? new TTSortedList<int, TTRoom>();
            for (int i = 0; i < rooms.Count; i++)
            {
                cmbRooms.Items.Add(new CmbObject(rooms.Keys[i], rooms.Values[i].Name));
                // Items are added in key order, so i is also the combo index. If no key matches,
                // nothing is selected.
                if (rooms.Keys[i] == _rgbDimmer.Room)
                {
                    cmbRooms.SelectedIndex = i;
                }
            }

            InitChannel(fncSelectorRed, _rgbDimmer.Rood, doipTable);
            InitChannel(fncSelectorGreen, _rgbDimmer.Groen, doipTable);
            InitChannel(fncSelectorBlue, _rgbDimmer.Blauw, doipTable);
        }

        private void InitChannel(FncSelector selector, TTFncSet channel, DoipTable doipTable)
        {
            // All three selectors get the same parent key, taken from the dimmer's GetHashCode,
            // and the same parent function.
            selector.setParentFncKey(_rgbDimmer.GetHashCode());
            selector.setTables(doipTable);
            selector.setParentFnc(RgbFunction);
            selector.ParentDevice = _rgbDimmer;
            selector.LayOut = FncSelector.LAYOUT_LOADONLY;
            selector.setFncSet(channel, -1, false, false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A blank name keeps the stored one.
            if (!string.IsNullOrWhiteSpace(txbName.Text))
            {
                _rgbDimmer.Name = txbName.Text.Trim();
            }
            // With no room selected, the stored room is kept.
            if (cmbRooms.SelectedItem is CmbObject room)
            {
                _rgbDimmer.Room = room.Index;
            }
            _rgbDimmer.Rood = fncSelectorRed.GetTTFncSet();
            _rgbDimmer.Groen = fncSelectorGreen.GetTTFncSet();
            _rgbDimmer.Blauw = fncSelectorBlue.GetTTFncSet();

            NewDevice = _rgbDimmer;
            // This runs for an edited dimmer just as for a newly created one.
            WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.AddRgbDimmer(_rgbDimmer);
            _frmList?.FrmMain?.SetSaved(false);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
