/*
 * Edits one output load as a row of controls: a name box, an icon list, a room list and buttons to
 * create or edit a room. Assigning Output pushes its name, room and icon into the controls, and
 * user changes flow back into that Output through the change handlers. The room list mirrors the
 * workspace DoipTable.Rooms collection through a CollectionChanged subscription made in the
 * constructor and removed on dispose. TTInterface decides which icons are offered. Focus entering
 * the row is steered to the name box and announced through PropertyChanged as "Activated".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using Resources = be.cyladex.nbtbase.Classes.Resources;

namespace be.cyladex.nbtbase.forms.gui
{
    public partial class OutputLoadItem : UserControl, IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Armed by OnEnter each time focus enters the row and consumed by the first
        /// cmbRoom0_Enter, so only one focus redirect happens per entry.
        /// </summary>
        private bool _gotoTextField = true;

        /// <summary>
        /// Set when the pointer enters the room list and cleared only when that list loses focus,
        /// not on MouseLeave, so it stays true after the pointer moves away.
        /// </summary>
        private bool _mouseEnter;
        private int _loadNumber;
        private Interfaces _ttInterface;
        /// <summary>
        /// True only while the new-room dialog from btnNew0 is open; the Add branch of
        /// Rooms_CollectionChanged then selects the room just added.
        /// </summary>
        private bool _selectedLastAddedItem;
        private TTOutput _output;

        #region Accessors

        /// <summary>
        /// Shares label0 with LoadNumber, so whichever of the two is set last decides the text.
        /// </summary>
        public string LoadLabel
        {
            get
            {
                return label0.Text;
            }
            set
            {
                label0.Text = value;
            }
        }

        public TTOutput Output
        {
            get
            {
                return _output;
            }
            set
            {
                // Reassigning the same output is ignored, so the controls are not refilled and no
                // write-back happens.
                if (_output == value) return;
                _output = value;
                OnOuptputChanged();
            }
        }

        /// <summary>
        /// Raised only with "Activated" from OutputLoadItem_Enter; no property setter here raises
        /// it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The label shows the number as plain decimal text, e.g. 3 becomes "3".
        /// </summary>
        public int LoadNumber
        {
            get
            {
                return _loadNumber;
            }
            set
            {
                if (_loadNumber == value) return;
                _loadNumber = value;
                OnLoadNumberChanged();
            }
        }

        /// <summary>
        /// Setting a different value rebuilds the icon list and then reselects the Output's icon in
        /// it.
        /// </summary>
        public Interfaces TTInterface
        {
            get
            {
                return _ttInterface;
            }
            set
            {
                if (_ttInterface == value) return;
                _ttInterface = value;
                FillIcons();
            }
        }

        #endregion
        #region Constructor/Destructor

        public OutputLoadItem()
        {
            InitializeComponent();
            // Stays disabled until a room that is not a dummy room is selected in
            // cmbRoom0_SelectedValueChanged.
            btnEdit0.Enabled = false;
            // Without a current workspace there is no subscription and the room list stays empty.
            if (ProsoftWorkspaceContext.Current != null)
            {
                ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms.CollectionChanged += Rooms_CollectionChanged;
                // Unsubscribes when the control is disposed through any path, so Rooms does not
                // keep this control alive or call into it afterwards.
                Disposed += (s, ev) =>
                {
                    if (ProsoftWorkspaceContext.Current != null)
                        ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms.CollectionChanged -= Rooms_CollectionChanged;
                };
                // Fills the room list once by running the Reset branch of the handler, the same
                // path a full reset of Rooms takes later.
                Rooms_CollectionChanged(this, new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
            }
        }

        /// <summary>
        /// Hides Control.Focus rather than overriding it, so this runs only when called through an
        /// OutputLoadItem reference; it moves focus to the name box.
        /// </summary>
        public new void Focus()
        {
            this.txbName0.Focus();
        }

        /// <summary>
        /// As an explicit interface member this runs only when called through an IDisposable
        /// reference; base.Dispose() also raises Disposed, which removes the same handler again.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (ProsoftWorkspaceContext.Current != null)
                ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms.CollectionChanged -= Rooms_CollectionChanged;
            base.Dispose();
        }

        #endregion
        #region Private functions

        private void FillIcons()
        {
            // With Interfaces.Empty the previous icon list is kept as it is. Any type not listed
            // below offers the icon categories the output lists show (DoipTable.IconNames).
            if (_ttInterface == Interfaces.Empty) return;
            // Clearing drops the current selection; SetIcon at the end selects the Output's icon
            // again in the new list.
            cmbIcon0.Items.Clear();

            switch (_ttInterface)
            {
                // Index 0, 1 and 2 stand for bulb off, bulb on and no icon; the later entries use
                // the Icons value itself as index, and that index is what gets stored in
                // Output.Icon.
                case Interfaces.T500_MK1_ATM_ULTRA:
                case Interfaces.T50_MK1_ATM_ULTRA:
                    cmbIcon0.Items.Add(new CmbObject(0, EnumEx.GetResourceString(Icons.BulbOffIcon, ProsoftWorkspaceContext.Current.TranslationResourceService)));
                    cmbIcon0.Items.Add(new CmbObject(1, EnumEx.GetResourceString(Icons.BulbOnIcon, ProsoftWorkspaceContext.Current.TranslationResourceService)));
                    cmbIcon0.Items.Add(new CmbObject(2, EnumEx.GetResourceString(Icons.NoIconIcon, ProsoftWorkspaceContext.Current.TranslationResourceService)));
                    break;
                case Interfaces.S90_MK1_ATM_ULTRA:
                case Interfaces.S90_MK1_ATM_ULTRA_ROOM_CONTROL:
                case Interfaces.S150_MK0_ATM_ULTRA_DIM3:
                case Interfaces.S150_MK0_ATM_ULTRA_ROOM_CONTROL_DIM3:
                case Interfaces.S150_MK0_ATM_ULTRA_ROOM_CONTROL:
                case Interfaces.S150_MK0_ATM_ULTRA:
                case Interfaces.S90_MK1_ATM_IO:
                case Interfaces.T50_MK1_ATM:
                case Interfaces.T100_MK1_ATM:
                case Interfaces.T300:
                    cmbIcon0.Items.Add(new CmbObject(0, EnumEx.GetResourceString(Icons.BulbOffIcon, ProsoftWorkspaceContext.Current.TranslationResourceService)));
                    cmbIcon0.Items.Add(new CmbObject(1, EnumEx.GetResourceString(Icons.BulbOnIcon, ProsoftWorkspaceContext.Current.TranslationResourceService)));
                    cmbIcon0.Items.Add(new CmbObject(2, EnumEx.GetResourceString(Icons.NoIconIcon, ProsoftWorkspaceContext.Current.TranslationResourceService)));
                    cmbIcon0.Items.Add(new CmbObject((int)Icons.LampIcon, EnumEx.GetResourceString(Icons.LampIcon, ProsoftWorkspaceContext.Current.TranslationResourceService)));
                    break;
                case Interfaces.S90_M3_MK0_ATM_ULTRA:
                case Interfaces.S90_M3_MK1_ATM_ULTRA:
                case Interfaces.S150_M3_MK0_ATM_ULTRA:
                case Interfaces.S150_M3_MK0_ATM_ULTRA_ROOM_CONTROL:
                case Interfaces.S150_M3_MK0_ATM_ULTRA_ROOM_CONTROL_DIM3:
                case Interfaces.S150_M3_MK0_ATM_ULTRA_DIM3:
                case Interfaces.S30_MK0_ATM_ULTRA:
                case Interfaces.T50_MK0:
                case Interfaces.T100_MK0:
                case Interfaces.T500:
                case Interfaces.T234:
                    cmbIcon0.Items.Add(new CmbObject(0, EnumEx.GetResourceString(Icons.BulbOffIcon, ProsoftWorkspaceContext.Current.TranslationResourceService)));
                    cmbIcon0.Items.Add(new CmbObject(1, EnumEx.GetResourceString(Icons.BulbOnIcon, ProsoftWorkspaceContext.Current.TranslationResourceService)));
                    cmbIcon0.Items.Add(new CmbObject(2, EnumEx.GetResourceString(Icons.NoIconIcon, ProsoftWorkspaceContext.Current.TranslationResourceService)));
                    cmbIcon0.Items.Add(new CmbObject((int)Icons.LampIcon, EnumEx.GetResourceString(Icons.LampIcon, ProsoftWorkspaceContext.Current.TranslationResourceService)));
                    cmbIcon0.Items.Add(new CmbObject((int)Icons.LampOffIcon, EnumEx.GetResourceString(Icons.LampOffIcon, ProsoftWorkspaceContext.Current.TranslationResourceService)));
                    cmbIcon0.Items.Add(new CmbObject((int)Icons.LampOnIcon, EnumEx.GetResourceString(Icons.LampOnIcon, ProsoftWorkspaceContext.Current.TranslationResourceService)));
                    break;
                // Thermostat and sensor types offer only bulb off and temperature.
                case Interfaces.S90_MK1_ATM_3_THERMOSTATS:
                case Interfaces.S90_MK1_ATM_1_SENSOR:
                case Interfaces.S30_MK0_ATM_1_Sensor:
                   cmbIcon0.Items.Add(new CmbObject(0, EnumEx.GetResourceString(Icons.BulbOffIcon, ProsoftWorkspaceContext.Current.TranslationResourceService)));
                    cmbIcon0.Items.Add(new CmbObject((int)Icons.TemperatureIcon, EnumEx.GetResourceString(Icons.TemperatureIcon, ProsoftWorkspaceContext.Current.TranslationResourceService)));
                    break;
                case Interfaces.S150_MK0_ATM_ROOM_CONTROL_SINGLE:
                    cmbIcon0.Items.Add(new CmbObject(0, EnumEx.GetResourceString(Icons.BulbOffIcon, ProsoftWorkspaceContext.Current.TranslationResourceService)));
                    cmbIcon0.Items.Add(new CmbObject(1, EnumEx.GetResourceString(Icons.BulbOnIcon, ProsoftWorkspaceContext.Current.TranslationResourceService)));
                    cmbIcon0.Items.Add(new CmbObject((int)Icons.NoIconIcon, EnumEx.GetResourceString(Icons.NoIconIcon, ProsoftWorkspaceContext.Current.TranslationResourceService)));
                  break;
                case Interfaces.S90_MK1_ATM_ROOM_CONTROL:
                    cmbIcon0.Items.Add(new CmbObject(0, EnumEx.GetResourceString(Icons.BulbOffIcon, ProsoftWorkspaceContext.Current.TranslationResourceService)));
                    cmbIcon0.Items.Add(new CmbObject(1, EnumEx.GetResourceString(Icons.BulbOnIcon, ProsoftWorkspaceContext.Current.TranslationResourceService)));
                    cmbIcon0.Items.Add(new CmbObject(2, EnumEx.GetResourceString(Icons.NoIconIcon, ProsoftWorkspaceContext.Current.TranslationResourceService)));
                    cmbIcon0.Items.Add(new CmbObject((int)Icons.TemperatureIcon, EnumEx.GetResourceString(Icons.TemperatureIcon, ProsoftWorkspaceContext.Current.TranslationResourceService)));
                    cmbIcon0.Items.Add(new CmbObject((int)Icons.LampIcon, EnumEx.GetResourceString(Icons.LampIcon, ProsoftWorkspaceContext.Current.TranslationResourceService)));
                    cmbIcon0.Items.Add(new CmbObject((int)Icons.GlobeIcon, EnumEx.GetResourceString(Icons.GlobeIcon, ProsoftWorkspaceContext.Current.TranslationResourceService)));
                    break;
                default:
                    // Keys of IconNames become the stored icon index and its values the shown
                    // text.
                    cmbIcon0.Items.AddRange(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.IconNames.Select(x => new CmbObject((int)x.Key, x.Value)).ToArray());
                    break;
            }
            SetIcon();
        }
        #region Highligts
        /// <summary>
        /// Yellow background on the name box marks this row; ResetHightLightControl returns it to
        /// the normal window color.
        /// </summary>
        public void HighLightControl()
        {

            this.txbName0.BackColor = Color.Yellow;
        }

        public void ResetHightLightControl()
        {
            this.txbName0.BackColor = System.Drawing.SystemColors.Window;
        }

        #endregion
        #region Value set handlers

        /// <summary>
        /// Setting Text fires txbName0_TextChanged, which writes the same name back to the Output.
        /// </summary>
        private void SetName()
        {
            if (this.Output == null)
            {
                this.txbName0.Text = null;
                return;
            }
            this.txbName0.Text = this.Output.Name;
        }

        private void SetIcon()
        {
            if (this.Output == null)
            {
                this.cmbIcon0.SelectedItem = null;
                return;
            }
            // Matches by Index against Output.Icon; when the stored icon is not in the current
            // list the selection becomes null, and the null-check in cmbIcon0_SelectedValueChanged
            // keeps Output.Icon unchanged.
            this.cmbIcon0.SelectedItem = cmbIcon0.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == Output.Icon);
        }

        private void SetRoom()
        {
            if (this.Output == null)
            {
                this.cmbRoom0.SelectedItem = null;
                return;
            }
            // Matches by room id against Output.Room; an id not present in the list leaves no
            // selection.
            this.cmbRoom0.SelectedItem = cmbRoom0.Items.OfType<CmbObjectIdT<int, TTRoom>>().FirstOrDefault(x => x.Id == Output.Room);

        }

        #endregion
        #region OnChangedEventHandlers

        private void OnLoadNumberChanged()
        {
            label0.Text = LoadNumber.ToString();
        }

        /// <summary>
        /// Each setter below fires the matching change handler, which writes the value back to the
        /// new Output; SetRoom also updates the enabled state of btnEdit0.
        /// </summary>
        private void OnOuptputChanged()
        {
            SetName();
            SetRoom();
            SetIcon();
        }

        #endregion
        #region Input eventHandlers

        private void cmbIcon0_SelectedValueChanged(object sender, EventArgs e)
        {
            // A null item, as after clearing the list or an unmatched icon, leaves Output.Icon as
            // it was.
            var item = (CmbObject)cmbIcon0.SelectedItem;
            if (item != null && Output != null) Output.Icon = item.Index;
        }

        private void cmbRoom0_SelectedValueChanged(object sender, EventArgs e)
        {
            var item = (CmbObjectIdT<int, TTRoom>)cmbRoom0.SelectedItem;
            // With no selection the edit button keeps its previous enabled state.
            if (item == null) return;
            if (this.Output != null) this.Output.Room = item.Id;
            // Dummy rooms cannot be opened for editing, so the edit button follows that flag.
            btnEdit0.Enabled = !item.DataObject.IsDummyRoom;
        }

        private void btnNew0_Click(object sender, EventArgs e)
        {
            try
            {
                // Set before the dialog opens so a room added while it is shown is selected here
                // through the Add notification.
                _selectedLastAddedItem = true;
                using (var roomForm = new FormRoom(null, Resources.ListFormRsm, Resources.ProSoftRsm, null) { })
                {
                    roomForm.ShowDialog();
                    _selectedLastAddedItem = (roomForm.NewDevice != null);
                }
            }
            finally
            {
                // Runs even if the dialog throws, so later Add notifications from other sources do
                // not change this row's selection.
                _selectedLastAddedItem = false;
            }
        }

        private void btnEdit0_Click(object sender, EventArgs e)
        {
            // Guards repeat the button's enabled rule, so a dummy or missing room never opens the
            // dialog.
            if (cmbRoom0.SelectedItem == null) return;
            var item = (CmbObjectIdT<int, TTRoom>)cmbRoom0.SelectedItem;
            if (item.DataObject.IsDummyRoom) return;
            // The room is looked up in the workspace Rooms by the id the list entry carries, not
            // taken from the entry itself.
            using (var roomForm = new FormRoom(null, Resources.ListFormRsm, Resources.ProSoftRsm,
                ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms[item.Id]) { })
            {
                roomForm.ShowDialog();
            }
        }

        /// <summary>
        /// Keeps cmbRoom0 in step with Rooms: Reset and Replace rebuild the whole list and reselect
        /// the Output's room, Add appends the new entries, Remove drops matching ones; other
        /// actions such as Move change nothing.
        /// </summary>
        private void Rooms_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset
                || e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Replace)
            {
                cmbRoom0.Items.Clear();
                // Each entry carries the room key as its id, the room name as its text and the
                // TTRoom as its data object.
                cmbRoom0.Items.AddRange(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms.Select(x => new CmbObjectIdT<int, TTRoom>(x.Key, x.Value.Name, x.Key, x.Value)).ToArray());
                SetRoom();
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                // Only new items of type Tuple<int, TTRoom> are taken; items of any other type are
                // skipped by OfType.
                var newItems = e.NewItems.OfType<Tuple<int, TTRoom>>().Select(x => new CmbObjectIdT<int, TTRoom>(x.Item1, x.Item2.Name, x.Item1, x.Item2)).ToArray();
                cmbRoom0.Items.AddRange(newItems);
                if (_selectedLastAddedItem)
                {
                    // Selecting the entry fires cmbRoom0_SelectedValueChanged, so the Output's
                    // room becomes the new room.
                    cmbRoom0.SelectedItem = newItems.Last();
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                var castedList = e.OldItems.OfType<Tuple<int, TTRoom>>();
                // Entries are matched to removed rooms by comparing TTRoom objects with ==, and
                // ToList takes a copy first because Items cannot change while it is being
                // enumerated.
                foreach (var item in cmbRoom0.Items.OfType<CmbObjectIdT<int, TTRoom>>().Where(x => castedList.Any(y => y.Item2 == x.DataObject)).ToList())
                {
                    cmbRoom0.Items.Remove(item);
                }
            }
        }

        #endregion
        #region Mouse/Focus

        private void OutputLoadItem_Enter(object sender, EventArgs e)
        {
            // Lets a parent list learn which row became active.
            FirePropertyChanged("Activated");
        }

        private void txbName0_TextChanged(object sender, EventArgs e)
        {
            // Copies every text change into the Output straight away; with no Output the text
            // stays only in the box.
            if (Output != null) Output.Name = txbName0.Text;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Children follow the row's enabled state one by one.
            cmbRoom0.Enabled = this.Enabled;
            cmbIcon0.Enabled = this.Enabled;
            btnEdit0.Enabled = this.Enabled;
            btnNew0.Enabled = this.Enabled;
            txbName0.Enabled = this.Enabled;
        }

        protected override void OnEnter(EventArgs e)
        {
            _gotoTextField = true;
            base.OnEnter(e);
        }

        private void cmbRoom0_Enter(object sender, EventArgs e)
        {
            // When focus enters the row by keyboard and lands on the room list first, it is sent
            // on to the name box; if the pointer is over the list, the click is honored and focus
            // stays.
            if (_gotoTextField && !_mouseEnter) this.txbName0.Focus();
            // Cleared after the first entry, so tabbing to the room list again inside the row is
            // not redirected.
            _gotoTextField = false;
        }

        private void cmbRoom0_MouseEnter(object sender, EventArgs e)
        {
            _mouseEnter = true;
        }

        private void cmbRoom0_Leave(object sender, EventArgs e)
        {
            _mouseEnter = false;
        }

        #endregion
        #region Events

        private void FirePropertyChanged(string propertyName)
        {
            // The null-check skips raising when no one has subscribed.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
        #endregion
    }
}
