/*
 * Shows a sensor's day and night presets as two DomainUpDown lists and keeps them in step with the
 * sensor. Assigning a different CurrentSensor, or any InputInterface, refills both lists from the
 * sensor and selects the entry GetNearestValue picks for each stored value. Picking an entry
 * writes its getRealValue result to the sensor's Day or Night. When focus leaves a list,
 * hand-typed text is matched to an entry, or it is discarded by refilling the lists.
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
    public partial class PulseCounterPresetControl : UserControl
    {

        private bool _initializing;

        private TTSensor _currentSensor;

        private InputInterface _inputInterface;

        public TTSensor CurrentSensor
        {
            get { return this._currentSensor; }
            set
            {
                // Assigning the same sensor instance again returns here, so its lists are not
                // refilled. Null is stored but leaves the lists untouched.
                if (this._currentSensor == value) return;

                this._currentSensor = value;

                this.InitSensorPresets();

            }
        }

        public InputInterface InputInterface
        {
            get { return this._inputInterface; }
            set
            {
                this._inputInterface = value;
                // Unlike CurrentSensor, this refills the lists on every assignment, even of the
                // same value.
                this.InitSensorPresets();
            }
        }


        public PulseCounterPresetControl()
        {
            this.InitializeComponent();
        }

        private void InitSensorPresets()
        {
            if (this.CurrentSensor == null) return;

            this.udPresetDay.Tag = "DAY";
            this.udPresetNight.Tag = "NIGHT";


            InitPresetUpDownControl(this.udPresetDay, Presets.DAY, this.CurrentSensor, this.CurrentSensor.GetDay());
            InitPresetUpDownControl(this.udPresetNight, Presets.NIGHT, this.CurrentSensor, this.CurrentSensor.GetNight());

            this._initializing = false;
        }

        /// <summary>
        /// The sensor fills the list for the preset, and then the entry GetNearestValue picks for
        /// val is selected. If that selection moves, it raises SelectedItemChanged, so the handler
        /// writes the entry's value back to the sensor and replaces a stored value that lies
        /// between entries.
        /// </summary>
        private void InitPresetUpDownControl(DomainUpDown dud, Presets prst, TTSensor sens, float val)
        {
            sens.InitPresetUpDownControl(dud, prst, 1);
            dud.SelectedItem = dud.Items.OfType<DudObject>().GetNearestValue(val);

        }


        /// <summary>
        /// Acts only when SelectedIndex is -1, which means the text does not match a selected
        /// entry. For example, typing 7 selects the entry picked for 7, and that entry's handler
        /// then updates the sensor. If parsing fails or nothing gets selected, the catch runs.
        /// </summary>
        private void SynchronizeUnderlayingValueWithTextOfPreset(DomainUpDown dud)
        {
            if (this.CurrentSensor == null) return;
            if (dud.SelectedIndex == -1)
            {
                //user has typed something in the domainupdown control
                //try to get a valid value from this text and synchronize
                //the underlaying value of the value displayed in textbox
                float f = 0;
                try
                {
                    f = (float)NumberHelper.GetDoubleFromText(dud.Text.Trim());
                    dud.SelectedItem = dud.Items.OfType<DudObject>().GetNearestValue(f);
                    if (dud.SelectedIndex == -1)
                    {
                        // user has typed something in the domainupdown control
                        // but the text could not be parsed to any of the parsables
                        // of this preset combobox.
                        throw new InvalidValueException();
                    }
                }
                catch (System.Exception)
                {
                    // Any exception lands here, and both lists are rebuilt from the sensor, not
                    // only this one.
                    this.InitSensorPresets();
                }
            }
        }

        private void udPresetDay_Leave(object sender, EventArgs e)
        {
            this.SynchronizeUnderlayingValueWithTextOfPreset(this.udPresetDay);
        }


        /// <summary>
        /// Fires for user picks and for selections made during setup. A cleared selection or a
        /// missing sensor is ignored.
        /// </summary>
        private void udPresetDay_SelectedItemChanged(object sender, EventArgs e)
        {
            if (this.udPresetDay.SelectedItem == null) return;
            if (this.CurrentSensor == null) return;
            float f = ((DudObject)this.udPresetDay.SelectedItem).getRealValue();
            this.CurrentSensor.Day = f;
        }

        private void udPresetNight_Leave(object sender, EventArgs e)
        {
            this.SynchronizeUnderlayingValueWithTextOfPreset(this.udPresetNight);

        }


        private void udPresetNight_SelectedItemChanged(object sender, EventArgs e)
        {
            if (this.udPresetNight.SelectedItem == null) return;
            if (this.CurrentSensor == null) return;
            float f = ((DudObject)this.udPresetNight.SelectedItem).getRealValue();
            this.CurrentSensor.Night = f;
        }
    }
}
