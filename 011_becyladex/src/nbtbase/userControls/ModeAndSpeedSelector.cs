/*
 * Binds a mode list, a speed drop-down and auto-speed and swing check boxes to one
 * HvacModeAndSpeedProperties object. User input is written straight into that object. The object's
 * PropertyChanged event calls ShowProperties, and the mode handler calls it directly, so the
 * controls pick up whatever values the object settles on. SetModeAndSpeeds moves the event
 * subscription to a new object, and the constructor binds a default one so mModeAndSpeed is never
 * null.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.userControls
{
    /// <summary>
    /// Edits the modes, speed count, auto speed and swing of an HVAC device. The controls are
    /// bound to the properties given to SetModeAndSpeeds, so GetModeAndSpeeds returns that same
    /// object with the user's changes.
    /// </summary>
    public class ModeAndSpeedSelector : UserControl
    {
        private ResourceManager RsmInt;
        private HvacModeAndSpeedProperties mModeAndSpeed;

        private CheckedListBox clbModes;
        private ComboBox cmbSpeeds;
        private CheckBox chbAutoSpeed;
        private CheckBox chbSwing;

        public ModeAndSpeedSelector()
        {
            // Created before InitializeComponent, which reads the group and check box captions
            // from it.
            RsmInt = new ResourceManager("be.cyladex.resources.Resources.InputDefForm", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);
            InitializeComponent();
            // Each item's index is the SensorSpeeds value that ShowProperties compares with
            // SpeedCount.
            cmbSpeeds.Items.Add(new CmbObject((int)SensorSpeeds.SPEED_NOCONTROL, RsmInt.GetString("SPEED_NOCONTROL")));
            cmbSpeeds.Items.Add(new CmbObject((int)SensorSpeeds.SPEED_LOWMAX, RsmInt.GetString("SPEED_LOWHIGH")));
            cmbSpeeds.Items.Add(new CmbObject((int)SensorSpeeds.SPEED_LOWMEDMAX, RsmInt.GetString("SPEED_LOWMEDHIGH")));
            SetModeAndSpeeds(new HvacModeAndSpeedProperties());
        }

        public void SetModeAndSpeeds(HvacModeAndSpeedProperties modeAndSpeed)
        {
            // Detaching from the old object stops its later changes from redrawing this control.
            if (mModeAndSpeed != null)
            {
                mModeAndSpeed.PropertyChanged -= ModeAndSpeed_PropertyChanged;
            }
            mModeAndSpeed = modeAndSpeed;
            mModeAndSpeed.PropertyChanged += ModeAndSpeed_PropertyChanged;

            clbModes.Items.Clear();
            foreach (CheckBoxObject mode in mModeAndSpeed.Modes)
            {
                clbModes.Items.Add(mode, mode.Checked);
            }
            ShowProperties();
        }

        public HvacModeAndSpeedProperties GetModeAndSpeeds()
        {
            return mModeAndSpeed;
        }

        /// <summary>
        /// The properties correct themselves (no auto speed without speed control, no swing without
        /// heating or cooling), so the controls are refreshed from them after every change.
        /// </summary>
        private void ShowProperties()
        {
            // When no item matches SpeedCount, the previous selection is left as it was.
            foreach (CmbObject item in cmbSpeeds.Items)
            {
                if (item.Index == (int)mModeAndSpeed.SpeedCount)
                {
                    cmbSpeeds.SelectedItem = item;
                }
            }
            chbAutoSpeed.Enabled = mModeAndSpeed.CanHaveAutoSpeed;
            chbAutoSpeed.Checked = mModeAndSpeed.HasAutoSpeed;
            chbSwing.Enabled = mModeAndSpeed.HasHeating || mModeAndSpeed.HasCooling;
            chbSwing.Checked = mModeAndSpeed.HasSwing;
        }

        private void ModeAndSpeed_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            ShowProperties();
        }

        private void clbModes_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            CheckBoxObject mode = (CheckBoxObject)clbModes.Items[e.Index];
            // ItemCheck fires before the list updates its own check state, so the new state is
            // taken from e.NewValue.
            mModeAndSpeed.SetMode((Sensors)mode.Value, e.NewValue == CheckState.Checked);
            // SetMode raises no event, and the swing check box depends on the modes.
            ShowProperties();
        }

        private void cmbSpeeds_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only for user choices, so the selection set in
            // ShowProperties does not lead back here.
            mModeAndSpeed.SpeedCount = (SensorSpeeds)((CmbObject)cmbSpeeds.SelectedItem).Index;
        }

        private void chbAutoSpeed_Click(object sender, EventArgs e)
        {
            // Click is used rather than CheckedChanged, so Checked values assigned by
            // ShowProperties are not written back into the object.
            mModeAndSpeed.HasAutoSpeed = chbAutoSpeed.Checked;
        }

        private void chbSwing_Click(object sender, EventArgs e)
        {
            mModeAndSpeed.HasSwing = chbSwing.Checked;
        }

        /// <summary>
        /// grbSpeeds is added before grbModes, and WinForms docks the last added control first, so
        /// the modes group takes its 160 pixels on the left and the speeds group fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.clbModes = new CheckedListBox();
            this.cmbSpeeds = new ComboBox();
            this.chbAutoSpeed = new CheckBox();
            this.chbSwing = new CheckBox();
            GroupBox grbModes = new GroupBox();
            GroupBox grbSpeeds = new GroupBox();
            this.SuspendLayout();

            grbModes.Text = RsmInt.GetString("HVAC_Modes");
            grbModes.Dock = DockStyle.Left;
            grbModes.Width = 160;
            grbModes.Controls.Add(this.clbModes);
            this.clbModes.Dock = DockStyle.Fill;
            this.clbModes.CheckOnClick = true;
            this.clbModes.ItemCheck += new ItemCheckEventHandler(this.clbModes_ItemCheck);

            grbSpeeds.Text = RsmInt.GetString("HVAC_Speeds");
            grbSpeeds.Dock = DockStyle.Fill;
            this.cmbSpeeds.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSpeeds.SetBounds(8, 20, 150, 21);
            this.cmbSpeeds.SelectionChangeCommitted += new EventHandler(this.cmbSpeeds_SelectionChangeCommitted);
            this.chbAutoSpeed.Text = RsmInt.GetString("HVAC_AutoSpeed");
            this.chbAutoSpeed.SetBounds(8, 48, 150, 20);
            this.chbAutoSpeed.Click += new EventHandler(this.chbAutoSpeed_Click);
            this.chbSwing.Text = "Swing";
            this.chbSwing.SetBounds(8, 72, 150, 20);
            this.chbSwing.Click += new EventHandler(this.chbSwing_Click);
            grbSpeeds.Controls.Add(this.cmbSpeeds);
            grbSpeeds.Controls.Add(this.chbAutoSpeed);
            grbSpeeds.Controls.Add(this.chbSwing);

            this.Controls.Add(grbSpeeds);
            this.Controls.Add(grbModes);
            this.Name = "ModeAndSpeedSelector";
            this.Size = new System.Drawing.Size(340, 110);
            this.ResumeLayout(false);
        }
    }
}
