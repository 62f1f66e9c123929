/*
 * Edits a sensor's day and night preset through two DomainUpDown lists that the sensor fills
 * itself. Assigning CurrentSensor or InputInterface rebuilds both lists and selects, in each, the
 * entry whose float index lies closest to the stored value. Picking an entry writes its float
 * index back into the sensor's Day or Night. Leaving a list with typed text maps that text to the
 * nearest entry, or rebuilds both lists when it cannot. Derived classes give only the group title.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.exceptions;

namespace be.cyladex.nbtbase.usercontrols
{
    /// <summary>
    /// Day and night presets of a sensor, as HumidityPresetControl edits them; the sensor kinds
    /// without a control of their own (light, VOC, fine dust, CO2, barometric pressure, overall air
    /// quality) derive from it and only give the group its title.
    /// </summary>
    public abstract class DayNightPresetControl : UserControl
    {
        /// <summary>
        /// Null until a sensor is assigned; every method here returns early while it is null.
        /// </summary>
        private TTSensor _currentSensor;
        private InputInterface _inputInterface;
        private System.ComponentModel.IContainer components = null;
        private GroupBox grbSensorPresets;
        private Label lblPresetD;
        private Label lblPresetN;
        private DomainUpDown udPresetNight;
        private DomainUpDown udPresetDay;

        public TTSensor CurrentSensor
        {
            get { return this._currentSensor; }
            set
            {
                this._currentSensor = value;
                // The rebuild selects entries, which raises SelectedItemChanged, so a stored value
                // lying between entries is replaced in the sensor by the nearest entry's index.
                this.InitSensorPresets();
            }
        }

        public InputInterface InputInterface
        {
            get { return this._inputInterface; }
            set
            {
                this._inputInterface = value;
                // Rebuilds as well; before a sensor is set this does nothing.
                this.InitSensorPresets();
            }
        }

        protected DayNightPresetControl(string title)
        {
            this.InitializeComponent();
            // Set after InitializeComponent, because the group box exists only from then on.
            this.grbSensorPresets.Text = title;
        }

        /// <summary>
        /// Fills both up-downs from the sensor; with no sensor it does nothing.
        /// </summary>
        private void InitSensorPresets()
        {
            if (this.CurrentSensor == null) return;

            this.udPresetDay.Tag = "DAY";
            this.udPresetNight.Tag = "NIGHT";

            // Each call first refills the list and then selects in it, day before night.
            InitPresetUpDownControl(this.udPresetDay, Presets.DAY, this.CurrentSensor, this.CurrentSensor.GetDay());
            InitPresetUpDownControl(this.udPresetNight, Presets.NIGHT, this.CurrentSensor, this.CurrentSensor.GetNight());
        }

        private void InitPresetUpDownControl(DomainUpDown dud, Presets prst, TTSensor sens, float val)
        {
            // The sensor refills this up-down's entries for the preset, so the search below runs
            // over the new list.
            sens.InitPresetUpDownControl(dud, prst, 1);
            // The sensor holds the entry's index (for light, a lux byte), so it is found by index.
            dud.SelectedItem = dud.Items.OfType<DudObject>().Closest(x => x.GetFloatIndex(), val);
        }

        /// <summary>
        /// Runs on Leave. Typed text is matched to the nearest entry; text that matches nothing
        /// rebuilds both up-downs from the sensor.
        /// </summary>
        private void SynchronizeUnderlayingValueWithTextOfPreset(DomainUpDown dud)
        {
            if (this.CurrentSensor == null) return;
            // Index -1 means the text is not one of the entries, i.e. it was typed; a chosen entry
            // needs no work.
            if (dud.SelectedIndex == -1)
            {
                try
                {
                    // Text that is not a number throws here and ends in the catch below.
                    float f = (float)NumberHelper.GetDoubleFromText(dud.Text.Trim());
                    dud.SelectedItem = dud.Items.OfType<DudObject>().GetNearestValue(f);
                    // No nearest entry, for example in an empty list, takes the same way as a
                    // parse failure.
                    if (dud.SelectedIndex == -1)
                    {
                        throw new InvalidValueException();
                    }
                }
                catch (System.Exception)
                {
                    // Rebuilding both lists replaces the typed text with the sensor's stored
                    // values.
                    this.InitSensorPresets();
                }
            }
        }

        private void udPresetDay_Leave(object sender, EventArgs e)
        {
            this.SynchronizeUnderlayingValueWithTextOfPreset(this.udPresetDay);
        }

        private void udPresetDay_SelectedItemChanged(object sender, EventArgs e)
        {
            // SelectedItem is null while the list is refilled; nothing is written then.
            if (this.udPresetDay.SelectedItem == null || this.CurrentSensor == null) return;
            // The sensor gets the entry's float index, not the text the entry shows.
            this.CurrentSensor.Day = ((DudObject)this.udPresetDay.SelectedItem).GetFloatIndex();
        }

        private void udPresetNight_Leave(object sender, EventArgs e)
        {
            this.SynchronizeUnderlayingValueWithTextOfPreset(this.udPresetNight);
        }

        private void udPresetNight_SelectedItemChanged(object sender, EventArgs e)
        {
            if (this.udPresetNight.SelectedItem == null || this.CurrentSensor == null) return;
            this.CurrentSensor.Night = ((DudObject)this.udPresetNight.SelectedItem).GetFloatIndex();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// SelectedItemChanged writes the choice into the sensor; Leave resolves typed text.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbSensorPresets = new System.Windows.Forms.GroupBox();
            this.lblPresetD = new System.Windows.Forms.Label();
            this.lblPresetN = new System.Windows.Forms.Label();
            this.udPresetNight = new System.Windows.Forms.DomainUpDown();
            this.udPresetDay = new System.Windows.Forms.DomainUpDown();
            this.grbSensorPresets.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbSensorPresets
            // 
            this.grbSensorPresets.Controls.Add(this.lblPresetD);
            this.grbSensorPresets.Controls.Add(this.lblPresetN);
            this.grbSensorPresets.Controls.Add(this.udPresetNight);
            this.grbSensorPresets.Controls.Add(this.udPresetDay);
            this.grbSensorPresets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbSensorPresets.Name = "grbSensorPresets";
            this.grbSensorPresets.TabStop = false;
            // 
            // lblPresetD
            // 
            this.lblPresetD.AutoSize = true;
            this.lblPresetD.Location = new System.Drawing.Point(10, 24);
            this.lblPresetD.Name = "lblPresetD";
            this.lblPresetD.Text = "Day";
            // 
            // lblPresetN
            // 
            this.lblPresetN.AutoSize = true;
            this.lblPresetN.Location = new System.Drawing.Point(10, 52);
            this.lblPresetN.Name = "lblPresetN";
            this.lblPresetN.Text = "Night";
            // 
            // udPresetDay
            // 
            this.udPresetDay.Location = new System.Drawing.Point(80, 20);
            this.udPresetDay.Name = "udPresetDay";
            this.udPresetDay.Width = 100;
            this.udPresetDay.SelectedItemChanged += new System.EventHandler(this.udPresetDay_SelectedItemChanged);
            this.udPresetDay.Leave += new System.EventHandler(this.udPresetDay_Leave);
            // 
            // udPresetNight
            // 
            this.udPresetNight.Location = new System.Drawing.Point(80, 48);
            this.udPresetNight.Name = "udPresetNight";
            this.udPresetNight.Width = 100;
            this.udPresetNight.SelectedItemChanged += new System.EventHandler(this.udPresetNight_SelectedItemChanged);
            this.udPresetNight.Leave += new System.EventHandler(this.udPresetNight_Leave);
            // 
            // DayNightPresetControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbSensorPresets);
            this.Size = new System.Drawing.Size(200, 85);
            this.grbSensorPresets.ResumeLayout(false);
            this.grbSensorPresets.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
