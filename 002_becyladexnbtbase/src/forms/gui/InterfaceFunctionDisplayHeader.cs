/*
 * A WinForms header control that shows and edits the name, room and icon of the assigned
 * ScreenDevice. Assigning a device rebuilds the icon choices for its runtime type, then copies its
 * name, room and icon into the text box and combo boxes. User edits flow back through the combo
 * SelectedValueChanged handlers and the name box's LostFocus handler. The room combo follows the
 * workspace's Rooms collection: the constructor subscribes to CollectionChanged and fills it
 * through a synthetic Reset, and disposal unsubscribes. Gaining focus raises PropertyChanged with
 * "Activated".
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.Classes;

namespace be.cyladex.nbtbase.forms.gui
{
    public class InterfaceFunctionDisplayHeader : UserControl, IDisposable, INotifyPropertyChanged
    {

        #region privates

        /// <summary>
        /// True while the pointer is over the room combo; cmbRoom0_Enter uses it to tell a mouse
        /// entry from keyboard tabbing.
        /// </summary>
        bool _mouseEnter;
        /// <summary>
        /// True while the new-room dialog is open, so rooms added to the collection during that
        /// time become the selected room; the finally block resets it to false.
        /// </summary>
        bool _selectedLastAddedItem;
        TTScreenDevice _screenDevice;

        private IContainer components;
        private ComboBox cmbIcon0;
        private Button btnEdit0;
        private Button btnNew0;
        private ComboBox cmbRoom0;
        private TextBox txbName0;
        private Label lblName;
        private Label lblRoom;
        private Label lblCategory;

        #endregion privates

        #region properties

        /// <summary>
        /// Assigning the same reference again returns early, so the icon list is not rebuilt and
        /// the fields are not rewritten.
        /// </summary>
        public TTScreenDevice ScreenDevice
        {
            get { return _screenDevice; }
            set
            {
                if (_screenDevice == value)
                    return;
                _screenDevice = value;
                OnScreenDeviceChanged();
            }
        }

        #endregion properties

        #region events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion events

        #region ctors

        /// <summary>
        /// Set on every entry into this control; the first keyboard entry into the room combo after
        /// that sends focus to the name box, then clears it.
        /// </summary>
        bool _gotoTextField = true;

        public InterfaceFunctionDisplayHeader()
        {
            InitializeComponent();

            // The name is written back only when the box loses focus, not on each keystroke.
            txbName0.LostFocus += txbName0_Lostfocus;
            // Stays disabled until a room that is not a dummy room is selected.
            btnEdit0.Enabled = false;

            // Without a workspace context, no subscription is made and the room combo stays empty.
            if (ProsoftWorkspaceContext.Current != null)
            {
                ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms.CollectionChanged += Rooms_CollectionChanged;
                // A fake Reset reuses the full-rebuild branch of the handler to fill the room
                // combo at startup.
                Rooms_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }

        }


        /// <summary>
        /// Runs only through an IDisposable reference; base.Dispose() in turn calls Dispose(bool),
        /// which also unsubscribes.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (ProsoftWorkspaceContext.Current != null)
                ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms.CollectionChanged -= Rooms_CollectionChanged;
            base.Dispose();
        }

        #endregion ctors

        #region methods

        /// <summary>
        /// Item indexes are the values stored in ScreenDevice.Icon: a TTCLCFunction offers 0 and 2,
        /// a TTVentilationEngine offers 0 and 17. Any other device type gets an empty list.
        /// </summary>
        void FillIcons()
        {
            cmbIcon0.Items.Clear();
            if (this.ScreenDevice == null)
                return;
            if (this.ScreenDevice is TTCLCFunction)
            {
                // ProsoftWorkspaceContext.Current is used here without a null check, so these
                // device types need a workspace context.
                cmbIcon0.Items.Add(new CmbObject(0, EnumEx.GetResourceString(Icons.Normal, ProsoftWorkspaceContext.Current.TranslationResourceService)));
                cmbIcon0.Items.Add(new CmbObject(2, EnumEx.GetResourceString(Icons.ClockAlarm, ProsoftWorkspaceContext.Current.TranslationResourceService)));
            }
            else if (this.ScreenDevice is TTVentilationEngine)
            {
                cmbIcon0.Items.Add(new CmbObject(0, EnumEx.GetResourceString(Icons.Normal, ProsoftWorkspaceContext.Current.TranslationResourceService)));
                cmbIcon0.Items.Add(new CmbObject(17, EnumEx.GetResourceString(Icons.VentilationEngine, ProsoftWorkspaceContext.Current.TranslationResourceService)));
            }

            else
            {
                // The list was just cleared, so SetIcon finds no match and the selection becomes
                // null.
                SetIcon();

            }
        }

        /// <summary>
        /// Marks the name box in yellow; ResetHightLightControl restores the normal window colour.
        /// </summary>
        public void HighLightControl()
        {
            txbName0.BackColor = Color.Yellow;
        }
        public void ResetHightLightControl()
        {
            txbName0.BackColor = SystemColors.Window;
        }

        void SetName()
        {
            if (ScreenDevice == null)
            {
                txbName0.Text = null;
                return;
            }
            txbName0.Text = ScreenDevice.Name;
        }

        void SetIcon()
        {
            if (ScreenDevice == null)
            {
                cmbIcon0.SelectedItem = null;
                return;
            }
            // Matches on CmbObject.Index. With a device whose Icon is 17 on a TTCLCFunction list
            // (0 and 2), nothing matches and the selection is null.
            cmbIcon0.SelectedItem = cmbIcon0.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == ScreenDevice.Icon);
        }

        void SetRoom()
        {
            if (ScreenDevice == null)
            {
                cmbRoom0.SelectedItem = null;
                return;
            }
            // Selects the entry whose Id equals the device's Room id, or null if that room is not
            // listed.
            cmbRoom0.SelectedItem = cmbRoom0.Items.OfType<CmbObjectIdT<int, TTRoom>>().FirstOrDefault(x => x.Id == ScreenDevice.Room);
        }

        /// <summary>
        /// FillIcons must run before SetIcon so the selection is looked up in the list for the new
        /// device type.
        /// </summary>
        void OnScreenDeviceChanged()
        {
            FillIcons();
            SetName();
            SetRoom();
            SetIcon();
        }

        #endregion methods

        #region events

        #region event handlers

        /// <summary>
        /// A null selection, for example after the list is cleared, is ignored so the device's Icon
        /// is not overwritten.
        /// </summary>
        void cmbIcon0_SelectedValueChanged(object sender, EventArgs e)
        {
            CmbObject itemO = (CmbObject)cmbIcon0.SelectedItem;
            if (itemO == null || this.ScreenDevice == null)
                return;
            this.ScreenDevice.Icon = itemO.Index;
        }

        void cmbRoom0_SelectedValueChanged(object sender, EventArgs e)
        {
            CmbObjectIdT<int, TTRoom> room = (CmbObjectIdT<int, TTRoom>)cmbRoom0.SelectedItem;
            if (room == null || this.ScreenDevice == null)
                return;
            this.ScreenDevice.Room = room.Id;
            // Dummy rooms cannot be edited, so the Edit button follows the selected room.
            btnEdit0.Enabled = !room.DataObject.IsDummyRoom;
        }

        /// <summary>
        /// Opens the room dialog with no room passed in; exceptions from the dialog are swallowed.
        /// </summary>
        void btnNew0_Click(object sender, EventArgs e)
        {
            try
            {
                _selectedLastAddedItem = true;

                using (FormRoom form = new FormRoom(null, Resources.ListFormRsm, Resources.ProSoftRsm))
                {
                    form.ShowDialog();
                    _selectedLastAddedItem = form.NewDevice != null;
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                _selectedLastAddedItem = false;
            }

        }

        void btnEdit0_Click(object sender, EventArgs e)
        {
            if (cmbRoom0.SelectedItem == null)
                return;

            CmbObjectIdT<int, TTRoom> item = (CmbObjectIdT<int, TTRoom>)cmbRoom0.SelectedItem;
            if (item.DataObject.IsDummyRoom == false)
            {
                // The room passed to the dialog is looked up by id in the workspace's Rooms table,
                // not taken from the combo item.
                using (FormRoom form = new FormRoom(null, Resources.ListFormRsm, Resources.ProSoftRsm,ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms[item.Id]))
                    form.ShowDialog();
            }
        }

        /// <summary>
        /// Reset and Replace rebuild the whole list from Rooms' Key/Value pairs and reselect the
        /// device's room. Add appends only NewItems that are Tuple&lt;int, TTRoom&gt;; other item
        /// types are skipped. Remove drops combo entries whose TTRoom equals, by ==, a removed
        /// tuple's room.
        /// </summary>
        void Rooms_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Reset || e.Action == NotifyCollectionChangedAction.Replace)
            {
                cmbRoom0.Items.Clear();
                cmbRoom0.Items.AddRange(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms.Select(x => new CmbObjectIdT<int, TTRoom>(x.Key, x.Value.Name, x.Key, x.Value)).ToArray());
                SetRoom();
            }
            else if (e.Action == NotifyCollectionChangedAction.Add)
            {
                var list = e.NewItems.OfType<Tuple<int, TTRoom>>().Select(x => new CmbObjectIdT<int, TTRoom>(x.Item1, x.Item2.Name, x.Item1, x.Item2)).ToArray();
                cmbRoom0.Items.AddRange(list);
                // When several rooms arrive in one event, the last of them is selected; for three
                // added rooms, the third.
                if (_selectedLastAddedItem)
                    cmbRoom0.SelectedItem = list.Last();
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                var castedList = e.OldItems.OfType<Tuple<int, TTRoom>>();
                // ToList copies the matches first, so Items is not changed while it is being
                // enumerated.
                foreach (var item in cmbRoom0.Items.OfType<CmbObjectIdT<int, TTRoom>>().Where(x => castedList.Any(y => y.Item2 == x.DataObject)).ToList())
                {
                    cmbRoom0.Items.Remove(item);
                }
            }
        }





        /// <summary>
        /// Wired to this control's Enter event in InitializeComponent.
        /// </summary>
        void OutputLoadItem_Enter(object sender, EventArgs e)
        {
            FirePropertyChanged("Activated");
        }

        void txbName0_Lostfocus(object sender, EventArgs e)
        {
            if (this.ScreenDevice == null || ScreenDevice.Name == txbName0.Text)
                return;

            // An empty name is not accepted: the box reverts to the device's current name.
            if (string.IsNullOrEmpty(txbName0.Text))
            {
                txbName0.Text = ScreenDevice.Name;
            }
            else
            {
                ScreenDevice.Name = txbName0.Text;
            }
        }

        #endregion event handlers

        #region overrides

        /// <summary>
        /// Edit is enabled here whatever room is selected; the dummy-room rule is applied again
        /// only on the next room selection.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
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
            // A keyboard entry right after the control gained focus sends focus to the name box.
            // With the pointer over the combo, as on a click, focus stays.
            if(_gotoTextField == true && _mouseEnter == false)
            {
                txbName0.Focus();
            }
            _gotoTextField = false;
        }

        private void cmbRoom0_MouseEnter(object sender, EventArgs e)
        {
            _mouseEnter = true;
       
        }

        /// <summary>
        /// Also handles MouseLeave, so either event clears the pointer flag.
        /// </summary>
        private void cmbRoom0_Leave(object sender, EventArgs e)
        {
            _mouseEnter = false;
        }


        #endregion overrides

        #endregion events

        #region methods

        private void FirePropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion methods

        #region designer

        protected override void Dispose(bool disposing)
        {
            // Unsubscribes from Rooms so the workspace collection does not keep this control
            // alive.
            if (disposing && ProsoftWorkspaceContext.Current != null)
                ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms.CollectionChanged -= Rooms_CollectionChanged;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: both buttons are left out of tab order, and the room combo's Enter,
        /// Leave, MouseEnter and MouseLeave feed the focus logic above.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(InterfaceFunctionDisplayHeader));
            this.cmbIcon0 = new ComboBox();
            this.btnEdit0 = new Button();
            this.btnNew0 = new Button();
            this.cmbRoom0 = new ComboBox();
            this.txbName0 = new TextBox();
            this.lblName = new Label();
            this.lblRoom = new Label();
            this.lblCategory = new Label();
            this.SuspendLayout();
            // 
            // cmbIcon0
            // 
            this.cmbIcon0.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbIcon0.FormattingEnabled = true;
            resources.ApplyResources(this.cmbIcon0, "cmbIcon0");
            this.cmbIcon0.Name = "cmbIcon0";
            this.cmbIcon0.Tag = "0";
            this.cmbIcon0.SelectedValueChanged += new EventHandler(this.cmbIcon0_SelectedValueChanged);
            // 
            // btnEdit0
            // 
            resources.ApplyResources(this.btnEdit0, "btnEdit0");
            this.btnEdit0.Name = "btnEdit0";
            this.btnEdit0.TabStop = false;
            this.btnEdit0.Tag = "0";
            this.btnEdit0.Click += new EventHandler(this.btnEdit0_Click);
            // 
            // btnNew0
            // 
            resources.ApplyResources(this.btnNew0, "btnNew0");
            this.btnNew0.FlatAppearance.BorderColor = Color.Black;
            this.btnNew0.Name = "btnNew0";
            this.btnNew0.TabStop = false;
            this.btnNew0.Tag = "0";
            this.btnNew0.Click += new EventHandler(this.btnNew0_Click);
            // 
            // cmbRoom0
            // 
            this.cmbRoom0.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbRoom0.FormattingEnabled = true;
            resources.ApplyResources(this.cmbRoom0, "cmbRoom0");
            this.cmbRoom0.Name = "cmbRoom0";
            this.cmbRoom0.Tag = "0";
            this.cmbRoom0.SelectedValueChanged += new EventHandler(this.cmbRoom0_SelectedValueChanged);
            this.cmbRoom0.Enter += new EventHandler(this.cmbRoom0_Enter);
            this.cmbRoom0.Leave += new EventHandler(this.cmbRoom0_Leave);
            this.cmbRoom0.MouseEnter += new EventHandler(this.cmbRoom0_MouseEnter);
            this.cmbRoom0.MouseLeave += new EventHandler(this.cmbRoom0_Leave);
            // 
            // txbName0
            // 
            resources.ApplyResources(this.txbName0, "txbName0");
            this.txbName0.Name = "txbName0";
            this.txbName0.Tag = "0";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // lblRoom
            // 
            resources.ApplyResources(this.lblRoom, "lblRoom");
            this.lblRoom.Name = "lblRoom";
            // 
            // lblCategory
            // 
            resources.ApplyResources(this.lblCategory, "lblCategory");
            this.lblCategory.Name = "lblCategory";
            // 
            // InterfaceFunctionDisplayHeader
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.lblRoom);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txbName0);
            this.Controls.Add(this.cmbIcon0);
            this.Controls.Add(this.btnEdit0);
            this.Controls.Add(this.btnNew0);
            this.Controls.Add(this.cmbRoom0);
            this.Name = "InterfaceFunctionDisplayHeader";
            this.Enter += new EventHandler(this.OutputLoadItem_Enter);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion designer

    }
}
