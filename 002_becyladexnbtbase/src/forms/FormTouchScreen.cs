using System;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.screentables;
using be.cyladex.nbtfile.doip.interfaces;

namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// Edits the room pages of a touch screen on a copy of its interface: which rooms are shown,
    /// and per room and icon category which items are shown, read-only or password protected.
    /// OK writes the edits into the copy's screen table; GetInterface then gives the copy.
    /// </summary>
    public partial class FormTouchScreen : Form
    {
        private readonly ScreenVisualiser mVisualiser;
        private readonly AURUS_TFT_Interface mInterface;
        private readonly FormMain frmMain;

        public FormTouchScreen(ScreenVisualiser visualiser, AURUS_TFT_Interface touchInterface, FormMain parent)
        {
            InitializeComponent();
            mVisualiser = visualiser;
            mInterface = touchInterface;
            frmMain = parent;
            Text = "CYLADEX " + frmMain.RsmPro.GetString("Domotic_System");

            // The numbers are the icon categories the items carry, as in the OLED icon editor.
            cmbIcon.Items.Add(new CmbObject(2, frmMain.RsmPro.GetString("ICON_Light")));
            cmbIcon.Items.Add(new CmbObject(1, frmMain.RsmPro.GetString("ICON_Device")));
            cmbIcon.Items.Add(new CmbObject(7, frmMain.RsmPro.GetString("ICON_Mood")));
            cmbIcon.Items.Add(new CmbObject(6, frmMain.RsmPro.GetString("ICON_Motor")));
            cmbIcon.Items.Add(new CmbObject(3, frmMain.RsmPro.GetString("ICON_SENSOR")));
            cmbIcon.Items.Add(new CmbObject(10, frmMain.RsmPro.GetString("ICON_Miscellaneous")));

            foreach (RoomVisual room in mVisualiser.Rooms)
                clbRooms.Items.Add(room, room.RoomVisible);
            dgvItems.AutoGenerateColumns = false;
            dgvItems.DataSource = mVisualiser.Items;
            cmbIcon.SelectedIndex = 0;
            if (clbRooms.Items.Count > 0)
                clbRooms.SelectedIndex = 0;
        }

        public AURUS_TFT_Interface GetInterface()
        {
            return mInterface;
        }

        private void clbRooms_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (clbRooms.SelectedItem is RoomVisual room)
                mVisualiser.SetRoom(room);
        }

        private void clbRooms_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            ((RoomVisual)clbRooms.Items[e.Index]).RoomVisible = e.NewValue == CheckState.Checked;
        }

        private void cmbIcon_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting the category refills Items for the current room.
            mVisualiser.Icon = ((CmbObject)cmbIcon.SelectedItem).Index;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            dgvItems.EndEdit();
            mVisualiser.ConfirmChanges();
        }
    }
}
