/*
 * Edits a fan coil unit through a TTFanCoilModel built in SetFanCoilFunction. That method copies
 * the model's values into the controls while mInit is set, so the change events raised by filling
 * are ignored. Afterwards every control's change event runs Setting_Changed, which copies all
 * control values into the model at once, not only the changed one. Combo boxes hold CmbObject
 * entries whose Index is the key written back. The controls are created in code through small
 * helpers that also wire Setting_Changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip.viewModels;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.usercontrols
{
    /// <summary>
    /// Edits the settings of a fan coil unit through its TTFanCoilModel: name, pipe type, number of
    /// speeds, which modes it may run, the switch delays and the valve and fan options. Every change
    /// goes straight into the unit.
    /// </summary>
    public class FanCoilDefinition : UserControl
    {
        /// <summary>
        /// Null until SetFanCoilFunction; Setting_Changed does nothing while it is null.
        /// </summary>
        private TTFanCoilModel mModel;
        /// <summary>
        /// True only while SetFanCoilFunction fills the controls.
        /// </summary>
        private bool mInit;
        private IContainer components;
        private TableLayoutPanel tlpMain;
        private Label lblName;
        private TextBox txbName;
        private Label lblType;
        private ComboBox cmbType;
        private Label lblSpeeds;
        private ComboBox cmbSpeeds;
        private CheckBox chbHeating;
        private CheckBox chbCooling;
        private CheckBox chbVentilation;
        private Label lblSwitchOnDelay;
        private DateTimePicker dtpSwitchOnDelay;
        private Label lblSwitchOffDelay;
        private DateTimePicker dtpSwitchOffDelay;
        private CheckBox chbValveProtection;
        private CheckBox chbFanCoolingAlwaysOn;
        private CheckBox chbFanHeatingAlwaysOn;

        public FanCoilDefinition()
        {
            InitializeComponent();
        }

        public void SetFanCoilFunction(TTFanCoil fanCoil)
        {
            // Set before any control value is assigned, because each assignment raises
            // Setting_Changed.
            mInit = true;
            mModel = new TTFanCoilModel(fanCoil);

            txbName.Text = mModel.Name;
            // Control types come from the unit itself; the speed choices come from the static list
            // on TTFanCoil.
            FillCombo(cmbType, fanCoil.ControlTypes, mModel.ControlType);
            FillCombo(cmbSpeeds, TTFanCoil.mSupportedSpeeds, mModel.SupportedSpeeds);

            // The first two modes give the heating and cooling boxes their text and state;
            // ventilation is read by its mode value.
            chbHeating.Text = mModel.Modes[0].Name;
            chbCooling.Text = mModel.Modes[1].Name;
            chbHeating.Checked = mModel.Modes[0].ModeEnabled;
            chbCooling.Checked = mModel.Modes[1].ModeEnabled;
            chbVentilation.Checked = mModel.GetModeEnabled((int)ClimateControlMode.VENT);
            dtpSwitchOnDelay.Value = mModel.SwitchOnDelay;
            dtpSwitchOffDelay.Value = mModel.SwitchOffDelay;
            chbValveProtection.Checked = mModel.ValveProtection;
            chbFanCoolingAlwaysOn.Checked = mModel.FanCoolingAlwaysOn;
            chbFanHeatingAlwaysOn.Checked = mModel.FanHeatingAlwaysOn;
            mInit = false;
        }

        /// <summary>
        /// Clears and refills the combo and selects the entry whose key equals selected; if no key
        /// matches, nothing is selected. Example: items {1:"A", 2:"B"} with selected 2 select "B".
        /// </summary>
        private static void FillCombo(ComboBox combo, SortedList<int, string> items, int selected)
        {
            combo.Items.Clear();
            foreach (KeyValuePair<int, string> item in items)
            {
                CmbObject o = new CmbObject(item.Key, item.Value);
                combo.Items.Add(o);
                if (item.Key == selected)
                {
                    // This raises SelectedIndexChanged, which mInit makes Setting_Changed ignore.
                    combo.SelectedItem = o;
                }
            }
        }

        private void Setting_Changed(object sender, EventArgs e)
        {
            // Ignores events from filling and from controls changed before any unit is set.
            if (mInit || mModel == null)
            {
                return;
            }
            mModel.Name = txbName.Text;
            // An empty selection leaves the stored type as it is rather than clearing it.
            if (cmbType.SelectedItem != null)
            {
                mModel.ControlType = ((CmbObject)cmbType.SelectedItem).Index;
            }
            if (cmbSpeeds.SelectedItem != null)
            {
                mModel.SupportedSpeeds = ((CmbObject)cmbSpeeds.SelectedItem).Index;
            }
            mModel.Modes[0].ModeEnabled = chbHeating.Checked;
            mModel.Modes[1].ModeEnabled = chbCooling.Checked;
            mModel.SetModeEnabled((int)ClimateControlMode.VENT, chbVentilation.Checked);
            mModel.SwitchOnDelay = dtpSwitchOnDelay.Value;
            mModel.SwitchOffDelay = dtpSwitchOffDelay.Value;
            mModel.ValveProtection = chbValveProtection.Checked;
            mModel.FanCoolingAlwaysOn = chbFanCoolingAlwaysOn.Checked;
            mModel.FanHeatingAlwaysOn = chbFanHeatingAlwaysOn.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static Label NewLabel(string name, string text)
        {
            return new Label { Name = name, Text = text, AutoSize = true, Anchor = AnchorStyles.Left };
        }

        private CheckBox NewCheckBox(string name, string text)
        {
            CheckBox box = new CheckBox { Name = name, Text = text, AutoSize = true, UseVisualStyleBackColor = true };
            // Every check box writes the whole form back on each toggle.
            box.CheckedChanged += new EventHandler(this.Setting_Changed);
            return box;
        }

        private DateTimePicker NewDelay(string name)
        {
            // Only minutes and seconds are shown and stepped; the delay is read from and written
            // to Value.
            DateTimePicker dtp = new DateTimePicker { Name = name, Format = DateTimePickerFormat.Custom, CustomFormat = "mm:ss", ShowUpDown = true, Width = 60 };
            dtp.ValueChanged += new EventHandler(this.Setting_Changed);
            return dtp;
        }

        /// <summary>
        /// Two columns: labels on the left, editors on the right; check boxes sit in the right
        /// column only.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblName = NewLabel("lblName", "Name");
            this.txbName = new System.Windows.Forms.TextBox { Name = "txbName", Width = 180 };
            this.txbName.TextChanged += new System.EventHandler(this.Setting_Changed);
            this.lblType = NewLabel("lblType", "Type");
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lblSpeeds = NewLabel("lblSpeeds", "Speeds");
            this.cmbSpeeds = new System.Windows.Forms.ComboBox();
            this.chbHeating = NewCheckBox("chbHeating", "Heating");
            this.chbCooling = NewCheckBox("chbCooling", "Cooling");
            this.chbVentilation = NewCheckBox("chbVentilation", "Ventilation");
            this.lblSwitchOnDelay = NewLabel("lblSwitchOnDelay", "Switch on delay");
            this.dtpSwitchOnDelay = NewDelay("dtpSwitchOnDelay");
            this.lblSwitchOffDelay = NewLabel("lblSwitchOffDelay", "Switch off delay");
            this.dtpSwitchOffDelay = NewDelay("dtpSwitchOffDelay");
            this.chbValveProtection = NewCheckBox("chbValveProtection", "Valve protection");
            this.chbFanCoolingAlwaysOn = NewCheckBox("chbFanCoolingAlwaysOn", "Fan always on when cooling");
            this.chbFanHeatingAlwaysOn = NewCheckBox("chbFanHeatingAlwaysOn", "Fan always on when heating");
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbType, cmbSpeeds
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Name = "cmbType";
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
            this.cmbSpeeds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpeeds.Name = "cmbSpeeds";
            this.cmbSpeeds.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.lblName, 0, 0);
            this.tlpMain.Controls.Add(this.txbName, 1, 0);
            this.tlpMain.Controls.Add(this.lblType, 0, 1);
            this.tlpMain.Controls.Add(this.cmbType, 1, 1);
            this.tlpMain.Controls.Add(this.lblSpeeds, 0, 2);
            this.tlpMain.Controls.Add(this.cmbSpeeds, 1, 2);
            this.tlpMain.Controls.Add(this.chbHeating, 1, 3);
            this.tlpMain.Controls.Add(this.chbCooling, 1, 4);
            this.tlpMain.Controls.Add(this.chbVentilation, 1, 5);
            this.tlpMain.Controls.Add(this.lblSwitchOnDelay, 0, 6);
            this.tlpMain.Controls.Add(this.dtpSwitchOnDelay, 1, 6);
            this.tlpMain.Controls.Add(this.lblSwitchOffDelay, 0, 7);
            this.tlpMain.Controls.Add(this.dtpSwitchOffDelay, 1, 7);
            this.tlpMain.Controls.Add(this.chbValveProtection, 1, 8);
            this.tlpMain.Controls.Add(this.chbFanCoolingAlwaysOn, 1, 9);
            this.tlpMain.Controls.Add(this.chbFanHeatingAlwaysOn, 1, 10);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 11;
            // 
            // FanCoilDefinition
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "FanCoilDefinition";
            this.Size = new System.Drawing.Size(350, 300);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
