/*
 * Edits a dim group in a dialog. On load it fills the grid with active dimmers sorted by Centrale,
 * Load and Name, each shown with its room name, and fills the room and icon lists. It then ticks
 * the group's current dimmers and shows its name, room and icon. The DimGroup setter and OnLoad
 * both go through OnDimGroupChanged, so the group can be assigned before or after the form is
 * shown. OK rebuilds the group from the ticked rows and the fields, registers it and marks the
 * workspace unsaved. Cancel passes the group to CancelNewDevice.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.forms.IInterfaces;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormDimGroup : Form, INewDeviceScreenT<TTDimGroup>, be.cyladex.prosoft.forms.IInterfaces.INewDeviceScreen
    {
        public FormList FrmList { get; set; }

        public TTDimGroup NewDevice { get; private set; }

        private bool _initialized;
        private TTDimGroup _dimGroup;
        public TTDimGroup DimGroup
        {
            get { return _dimGroup; }
            set
            {
                // Assigning the same instance again returns early, so OnDimGroupChanged does not
                // run a second time.
                if (_dimGroup == value)
                    return;
                _dimGroup = value;
                OnDimGroupChanged();
            }
        }

        public FormDimGroup()
        {
            InitializeComponent();
        }

        private void FillIcons()
        {
            cmbIcon.Items.Clear();

            // The first CmbObject argument is the value stored in DimGroup.Icon. Only 0 and 2 are
            // offered, so a group with any other Icon value shows no selected icon.
            cmbIcon.Items.Add(new CmbObject(0, (Icons.Unspecified).GetResourceString(ProsoftWorkspaceContext.Current.TranslationResourceService)));
            cmbIcon.Items.Add(new CmbObject(2, (Icons.Tools).GetResourceString(ProsoftWorkspaceContext.Current.TranslationResourceService)));
        }

        private void FillDimmerList()
        {
            // A dimmer whose Room key is missing from this lookup gets an empty room name in the
            // grid.
            var roomsLookUp = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTRoom>(Functions.Room).CreateGenericTTDeviceList();
            ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTDimmer>(Functions.DimmerCmd)
                .Select(x => x.Value)
                .Where(x => x.IsDeviceActive())
                .OfType<TTDimmer>()
                .OrderBy(x => x.Centrale)
                .ThenBy(x => x.Load)
                .ThenBy(x => x.Name)
                .Select(x => new DeviceSelectionItem
                {
                    IsSelected = false,
                    Name = x.GetDisplayString(false, true, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable),
                    Room = roomsLookUp.ContainsKey(x.Room) ? roomsLookUp[x.Room].Name : "",
                    DeviceModel = x,
                })
                .ToList().ForEach(x => motorSelectionItemBindingSource.Add(x));
        }

        private void FillRooms()
        {
            cmbRooms.Items.Clear();
            // A null Rooms table is treated as empty, which leaves the combo with no items.
            var rooms = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms ?? new TTSortedList<int, TTRoom>();
            for (int i = 0; i < rooms.Count; i++)
            {
                cmbRooms.Items.Add(new CmbObject(rooms.Keys[i], rooms.Values[i].Name));
            }
        }

        private void OnDimGroupChanged()
        {
            if (DimGroup == null)
                return;
            // Before OnLoad the grid and combos are still empty, so there would be nothing to tick
            // or select. OnLoad sets _initialized and then calls this method again.
            if (!_initialized)
                return;

            foreach (var item in DimGroup.GetAllFunctionSets())
            {
                // Rows are matched on Centrale, Load and Fnc. A function set with no matching
                // active dimmer stays unticked, and OK then drops it because OK clears Dimmers
                // first.
                var selectItem = motorSelectionItemBindingSource.List.OfType<DeviceSelectionItem>().FirstOrDefault(x => x.DeviceModel.Centrale == item.Centrale && x.DeviceModel.Load == item.Load && x.DeviceModel.Fnc == item.mFnc);
                if (selectItem != null)
                    selectItem.IsSelected = true;
            }

            txbName.Text = DimGroup.Name;
            // If no room has a matching Index, SelectedItem becomes null and the combo shows
            // nothing.
            cmbRooms.SelectedItem = cmbRooms.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == DimGroup.Room);
            cmbIcon.SelectedItem = cmbIcon.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == DimGroup.Icon);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // FillRooms clears the items, so the selection is saved here and restored afterwards
            // by position. A room with Index 0 does not open the editor.
            int tmpInt = cmbRooms.SelectedIndex;
            if (cmbRooms.SelectedItem != null && ((CmbObject)cmbRooms.SelectedItem).Index != 0)
            {
                FormRoom myFormRoom = new FormRoom(FrmList, FrmList.Rsm, FrmList.RsmPS, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms[((CmbObject)cmbRooms.SelectedItem).Index]);
                myFormRoom.ShowDialog();
                FillRooms();
            }
            cmbRooms.SelectedIndex = tmpInt;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            var tmpInt = cmbRooms.SelectedIndex;
            // The item count before the dialog is kept so the code can tell whether a room was
            // added. If the list grew, the new room is found by comparing each Index with
            // NewDevice.Load. Otherwise the old position is restored.
            var bull = cmbRooms.Items.Count;
            FormRoom myFormRoom = new FormRoom(FrmList, FrmList.Rsm, FrmList.RsmPS, null);
            myFormRoom.ShowDialog();
            if (myFormRoom.NewDevice == null)
                return;

            FillRooms();
            if (cmbRooms.Items.Count > bull)
            {
                for (int i = 0; i < cmbRooms.Items.Count; i++)
                {
                    if (((CmbObject)cmbRooms.Items[i]).Index == myFormRoom.NewDevice.Load)
                    {
                        cmbRooms.SelectedIndex = i;
                        break;
                    }
                }
            }
            else
                cmbRooms.SelectedIndex = tmpInt;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ProsoftWorkspaceContext.Current.DoipTableManager.CancelNewDevice(DimGroup);
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Dimmers is cleared first so that unticked dimmers are removed. Each ticked dimmer is
            // then added as a TTFncSet built from its Address, with Actions.None and zeros.
            DimGroup.Dimmers.Clear();
            motorSelectionItemBindingSource.List.OfType<DeviceSelectionItem>().Where(x => x.IsSelected).Select(x => x.DeviceModel)
                .ToList().ForEach(x => DimGroup.Dimmers.Add(new TTFncSet(x.Address, Actions.None, 0, 0)));
            DimGroup.Name = txbName.Text;
            // When no room or icon is selected, the group keeps its previous value.
            if (cmbRooms.SelectedItem != null)
                DimGroup.Room = ((CmbObject)cmbRooms.SelectedItem).Index;
            if (cmbIcon.SelectedItem != null)
                DimGroup.Icon = ((CmbObject)cmbIcon.SelectedItem).Index;
            NewDevice = DimGroup;
            ProsoftWorkspaceContext.Current.DoipTableManager.AddDimmerGroup(DimGroup);
            // If FrmList is null, the workspace is not marked unsaved.
            FrmList?.FrmMain.SetSaved(false);
            Close();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            FillDimmerList();
            FillRooms();
            FillIcons();
            _initialized = true;
            OnDimGroupChanged();
        }

        /// <summary>
        /// This returns null until OK has been pressed.
        /// </summary>
        public TTDevice GetNewDevice()
        {
            return NewDevice;
        }
    }
}
