using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.usercontrols
{
    /// <summary>
    /// Edits the settings of a fan coil unit: pipe type, number of speeds, which modes it may run,
    /// the switch delays and the valve and fan options. Every change goes straight into the unit.
    /// </summary>
    public class FanCoilDefinition : UserControl
    {
        private TTFanCoil mFanCoil;
        private bool mInit;
        private IContainer components;
        private TableLayoutPanel tlpMain;
        private Label lblType;
        private ComboBox cmbType;
        private Label lblSpeeds;
        private ComboBox cmbSpeeds;
        private CheckBox chbHeating;
        private CheckBox chbCooling;
        private CheckBox chbVentilation;
        private Label lblSwitchOnDelay;
        private NumericUpDown nudSwitchOnDelay;
        private Label lblSwitchOffDelay;
        private NumericUpDown nudSwitchOffDelay;
        private CheckBox chbValveProtection;
        private CheckBox chbFanCoolingAlwaysOn;
        private CheckBox chbFanHeatingAlwaysOn;

        public FanCoilDefinition()
        {
            InitializeComponent();
        }

        public void SetFanCoilFunction(TTFanCoil fanCoil)
        {
            mInit = true;
            mFanCoil = fanCoil;

            FillCombo(cmbType, fanCoil.ControlTypes, (int)fanCoil.VentilationControlType);
            FillCombo(cmbSpeeds, TTFanCoil.mSupportedSpeeds, (int)fanCoil.SupportedFanSpeeds);

            chbHeating.Checked = fanCoil.mAllowHeating;
            chbCooling.Checked = fanCoil.mAllowCooling;
            chbVentilation.Checked = fanCoil.mAllowVentilation;
            nudSwitchOnDelay.Value = Math.Max(nudSwitchOnDelay.Minimum, Math.Min(nudSwitchOnDelay.Maximum, fanCoil.mSwitchOnDelay));
            nudSwitchOffDelay.Value = Math.Max(nudSwitchOffDelay.Minimum, Math.Min(nudSwitchOffDelay.Maximum, fanCoil.mSwitchOffDelay));
            chbValveProtection.Checked = fanCoil.ValveProtection;
            chbFanCoolingAlwaysOn.Checked = fanCoil.FanCoolingAlwaysOn;
            chbFanHeatingAlwaysOn.Checked = fanCoil.FanHeatingAlwaysOn;
            mInit = false;
        }

        private static void FillCombo(ComboBox combo, SortedList<int, string> items, int selected)
        {
            combo.Items.Clear();
            foreach (KeyValuePair<int, string> item in items)
            {
                CmbObject o = new CmbObject(item.Key, item.Value);
                combo.Items.Add(o);
                if (item.Key == selected)
                {
                    combo.SelectedItem = o;
                }
            }
        }

        private void Setting_Changed(object sender, EventArgs e)
        {
            if (mInit || mFanCoil == null)
            {
                return;
            }
            if (cmbType.SelectedItem != null)
            {
                mFanCoil.VentilationControlType = (FanControlType)((CmbObject)cmbType.SelectedItem).Index;
            }
            if (cmbSpeeds.SelectedItem != null)
            {
                mFanCoil.SupportedFanSpeeds = (FanSupportedSpeeds)((CmbObject)cmbSpeeds.SelectedItem).Index;
            }
            mFanCoil.mAllowHeating = chbHeating.Checked;
            mFanCoil.mAllowCooling = chbCooling.Checked;
            mFanCoil.mAllowVentilation = chbVentilation.Checked;
            mFanCoil.mSwitchOnDelay = (int)nudSwitchOnDelay.Value;
            mFanCoil.mSwitchOffDelay = (int)nudSwitchOffDelay.Value;
            mFanCoil.ValveProtection = chbValveProtection.Checked;
            mFanCoil.FanCoolingAlwaysOn = chbFanCoolingAlwaysOn.Checked;
            mFanCoil.FanHeatingAlwaysOn = chbFanHeatingAlwaysOn.Checked;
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
            box.CheckedChanged += new EventHandler(this.Setting_Changed);
            return box;
        }

        private NumericUpDown NewDelay(string name)
        {
            NumericUpDown nud = new NumericUpDown { Name = name, Maximum = 255, Minimum = 0, Width = 60 };
            nud.ValueChanged += new EventHandler(this.Setting_Changed);
            return nud;
        }

        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblType = NewLabel("lblType", "Type");
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lblSpeeds = NewLabel("lblSpeeds", "Speeds");
            this.cmbSpeeds = new System.Windows.Forms.ComboBox();
            this.chbHeating = NewCheckBox("chbHeating", "Heating");
            this.chbCooling = NewCheckBox("chbCooling", "Cooling");
            this.chbVentilation = NewCheckBox("chbVentilation", "Ventilation");
            this.lblSwitchOnDelay = NewLabel("lblSwitchOnDelay", "Switch on delay");
            this.nudSwitchOnDelay = NewDelay("nudSwitchOnDelay");
            this.lblSwitchOffDelay = NewLabel("lblSwitchOffDelay", "Switch off delay");
            this.nudSwitchOffDelay = NewDelay("nudSwitchOffDelay");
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
            this.tlpMain.Controls.Add(this.lblType, 0, 0);
            this.tlpMain.Controls.Add(this.cmbType, 1, 0);
            this.tlpMain.Controls.Add(this.lblSpeeds, 0, 1);
            this.tlpMain.Controls.Add(this.cmbSpeeds, 1, 1);
            this.tlpMain.Controls.Add(this.chbHeating, 1, 2);
            this.tlpMain.Controls.Add(this.chbCooling, 1, 3);
            this.tlpMain.Controls.Add(this.chbVentilation, 1, 4);
            this.tlpMain.Controls.Add(this.lblSwitchOnDelay, 0, 5);
            this.tlpMain.Controls.Add(this.nudSwitchOnDelay, 1, 5);
            this.tlpMain.Controls.Add(this.lblSwitchOffDelay, 0, 6);
            this.tlpMain.Controls.Add(this.nudSwitchOffDelay, 1, 6);
            this.tlpMain.Controls.Add(this.chbValveProtection, 1, 7);
            this.tlpMain.Controls.Add(this.chbFanCoolingAlwaysOn, 1, 8);
            this.tlpMain.Controls.Add(this.chbFanHeatingAlwaysOn, 1, 9);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 10;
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
