/*
 * Edits one curve point through a caption label, an HH:mm time picker, a kelvin spinner and two
 * limit checkboxes laid out in a single non-wrapping row. The properties forward to these child
 * controls, and the spinner's own Minimum and Maximum double as the limits a coupled point takes.
 * Checkbox changes go through OnCoupledChanged, which keeps the two boxes exclusive, and then
 * UpdateKelvinEnabled, which decides from the enable flag and both boxes whether the spinner can
 * be edited.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.usercontrols
{
    /// <summary>
    /// One point of a daylight curve: its caption, the time of day and the colour temperature,
    /// which can instead follow the warmest or coldest value of the fixtures. The temperature is
    /// only editable when EnableConfigureColorTemperature is set, and is kept between
    /// MinimumKelvin and MaxiumKelvin.
    /// </summary>
    public class CurveConfigurationItemControl : UserControl
    {
        private readonly Label lblCaption;
        private readonly DateTimePicker dtpStartTime;
        private readonly NumericUpDown nudKelvin;
        private readonly CheckBox chkMinimumKelvin;
        private readonly CheckBox chkMaximumKelvin;
        private bool _enableConfigureColorTemperature;

        public CurveConfigurationItemControl()
        {
            lblCaption = new Label { AutoSize = true, Margin = new Padding(3, 6, 3, 3) };
            dtpStartTime = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm", ShowUpDown = true, Width = 70 };
            // The range is 1000 to 10000 K in steps of 100 K until MinimumKelvin and MaxiumKelvin
            // narrow it.
            nudKelvin = new NumericUpDown { Minimum = 1000, Maximum = 10000, Increment = 100, Width = 70 };
            chkMinimumKelvin = new CheckBox { Text = "Minimum", AutoSize = true };
            chkMaximumKelvin = new CheckBox { Text = "Maximum", AutoSize = true };
            // Each box passes itself first and its partner second, so one handler serves both.
            chkMinimumKelvin.CheckedChanged += (s, e) => OnCoupledChanged(chkMinimumKelvin, chkMaximumKelvin);
            chkMaximumKelvin.CheckedChanged += (s, e) => OnCoupledChanged(chkMaximumKelvin, chkMinimumKelvin);

            var layout = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Dock = DockStyle.Fill };
            layout.Controls.AddRange(new Control[] { lblCaption, dtpStartTime, nudKelvin, new Label { Text = "K", AutoSize = true, Margin = new Padding(0, 6, 3, 3) }, chkMinimumKelvin, chkMaximumKelvin });
            Controls.Add(layout);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // This goes through the setter so both boxes and the spinner start disabled.
            EnableConfigureColorTemperature = false;
        }

        [Browsable(true)]
        public override string Text
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }

        public TimeSpan StartTime
        {
            get { return dtpStartTime.Value.TimeOfDay; }
            // Only the time of day is kept; today's date just carries it, so 25:00 reads back as
            // 01:00.
            set { dtpStartTime.Value = DateTime.Today.Add(value); }
        }

        public short Kelvin
        {
            get { return (short)nudKelvin.Value; }
            // The value is clamped first because NumericUpDown throws on a Value outside its
            // range; with a maximum of 10000, setting 12000 stores 10000.
            set { nudKelvin.Value = Math.Max(nudKelvin.Minimum, Math.Min(nudKelvin.Maximum, value)); }
        }

        public short MinimumKelvin
        {
            get { return (short)nudKelvin.Minimum; }
            set
            {
                // NumericUpDown raises a Value below the new Minimum to it; a point coupled to the
                // minimum is then set to exactly the new limit.
                nudKelvin.Minimum = value;
                if (chkMinimumKelvin.Checked) nudKelvin.Value = value;
            }
        }

        public short MaxiumKelvin
        {
            get { return (short)nudKelvin.Maximum; }
            set
            {
                // NumericUpDown lowers a Value above the new Maximum to it; a point coupled to the
                // maximum is then set to exactly the new limit.
                nudKelvin.Maximum = value;
                if (chkMaximumKelvin.Checked) nudKelvin.Value = value;
            }
        }

        public bool IsCoubledToMinimumKelvin
        {
            get { return chkMinimumKelvin.Checked; }
            set { chkMinimumKelvin.Checked = value; }
        }

        public bool IsCoupledToMaxiumKelvin
        {
            get { return chkMaximumKelvin.Checked; }
            set { chkMaximumKelvin.Checked = value; }
        }

        public bool EnableConfigureColorTemperature
        {
            get { return _enableConfigureColorTemperature; }
            set
            {
                _enableConfigureColorTemperature = value;
                chkMinimumKelvin.Enabled = value;
                chkMaximumKelvin.Enabled = value;
                UpdateKelvinEnabled();
            }
        }

        /// <summary>
        /// A point follows at most one limit: ticking one box clears the other, and a coupled point
        /// takes that limit as its temperature.
        /// </summary>
        private void OnCoupledChanged(CheckBox changed, CheckBox other)
        {
            if (changed.Checked)
            {
                // Unchecking the partner fires its own handler, which changes no value and only
                // refreshes the enabled state.
                other.Checked = false;
                // For example, with a range of 2700 to 6500, ticking Maximum sets the spinner to
                // 6500.
                nudKelvin.Value = changed == chkMinimumKelvin ? nudKelvin.Minimum : nudKelvin.Maximum;
            }
            UpdateKelvinEnabled();
        }

        private void UpdateKelvinEnabled()
        {
            // The spinner can be edited only when temperatures may be configured and the point
            // follows neither limit.
            nudKelvin.Enabled = _enableConfigureColorTemperature && !chkMinimumKelvin.Checked && !chkMaximumKelvin.Checked;
        }
    }
}
