using System;
using System.Globalization;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.usercontrols
{
    /// <summary>
    /// Picks the interval of a timer service (the no-action timer of the options). The central
    /// unit keeps the interval in one byte, so the picker offers 0 to 255.
    /// </summary>
    public class IntervalPicker : UserControl
    {
        private readonly NumericUpDown _value;

        public IntervalPicker()
        {
            _value = new NumericUpDown { Dock = DockStyle.Fill, Minimum = 0, Maximum = byte.MaxValue };
            Controls.Add(_value);
            Height = _value.Height;
        }

        /// <summary>
        /// Shows this interval; a value outside 0 to 255 is clamped to the nearest end.
        /// </summary>
        public void SetInterval(int interval)
        {
            _value.Value = Math.Max(_value.Minimum, Math.Min(_value.Maximum, interval));
        }

        public int GetInterval()
        {
            return (int)_value.Value;
        }

        /// <summary>The interval as printed in the project overview.</summary>
        public string GetIntervalString()
        {
            return GetInterval().ToString(CultureInfo.CurrentCulture);
        }
    }
}
