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
    public partial class HumidityPresetControl : UserControl
    {

        private bool _initializing;

        private TTSensor _currentSensor;

        private InputInterface _inputInterface;

        public TTSensor CurrentSensor
        {
            get { return this._currentSensor; }
            set
            {
                // Every assignment rebuilds both lists, discarding any typed text.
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
                this.InitSensorPresets();
            }
        }


        public HumidityPresetControl()
        {
            this.InitializeComponent();

        }

        /// <summary>
        /// Fills both up-downs from the sensor. Both setters call this, and with no sensor it does
        /// nothing.
        /// </summary>
        private void InitSensorPresets()
        {
            if (this.CurrentSensor == null) return;

            this.udPresetDay.Tag = "DAY";
            this.udPresetNight.Tag = "NIGHT";


            // Selecting an item raises SelectedItemChanged, which writes that entry's
            // GetFloatIndex back to the sensor. The stored value is thus replaced by whatever
            // GetNearestValue picked.
            InitPresetUpDownControl(this.udPresetDay, Presets.DAY, this.CurrentSensor, this.CurrentSensor.GetDay());
            InitPresetUpDownControl(this.udPresetNight, Presets.NIGHT, this.CurrentSensor, this.CurrentSensor.GetNight());

            this._initializing = false;
        }

        private void InitPresetUpDownControl(DomainUpDown dud, Presets prst, TTSensor sens, float val)
        {
            sens.InitPresetUpDownControl(dud, prst, 1);
            dud.SelectedItem = dud.Items.OfType<DudObject>().GetNearestValue(val);

        }


        /// <summary>
        /// Runs on Leave. An index of -1 means typed text that is not one of the items.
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
                    // Unparsable or unmatched text rebuilds both up-downs from the sensor, so the
                    // typed text is lost.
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
            if (this.udPresetDay.SelectedItem == null) return;

            //ok, updating preset will update the real value in the sensor class
            if (this.CurrentSensor == null) return;

            // Day receives GetFloatIndex, not getRealValue as in the pulse and analog panels.
            float f = ((DudObject)this.udPresetDay.SelectedItem).GetFloatIndex();
            this.CurrentSensor.Day = f;

        }
        private void udPresetNight_Leave(object sender, EventArgs e)
        {
            this.SynchronizeUnderlayingValueWithTextOfPreset(this.udPresetNight);

        }


        private void udPresetNight_SelectedItemChanged(object sender, EventArgs e)
        {
            if (this.udPresetNight.SelectedItem == null) return;

            //ok, updating preset will update the real value in the sensor class
            if (this.CurrentSensor == null) return;

            float f = ((DudObject)this.udPresetNight.SelectedItem).GetFloatIndex();
            this.CurrentSensor.Night = f;

        }
    }
}
