using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.usercontrols
{
    /// <summary>
    /// Picks a colour temperature in kelvin with a slider and a number box kept in step. A value
    /// of 0 means no temperature is set; it is kept as 0 and the controls show the minimum.
    /// </summary>
    public class ColorTemperatureSelector : UserControl, INotifyPropertyChanged
    {
        private readonly TrackBar trbKelvin = new TrackBar();
        private readonly NumericUpDown nudKelvin = new NumericUpDown();
        private int mColorTemperatureInKelvin;
        private bool mUpdating;

        public event PropertyChangedEventHandler PropertyChanged;

        public ColorTemperatureSelector()
        {
            trbKelvin.Dock = DockStyle.Fill;
            trbKelvin.TickStyle = TickStyle.None;
            nudKelvin.Dock = DockStyle.Right;
            nudKelvin.Width = 70;
            SetMinimumMaxumKelvinRange(2700, 6500);
            trbKelvin.ValueChanged += (s, e) => OnControlValueChanged(trbKelvin.Value);
            nudKelvin.ValueChanged += (s, e) => OnControlValueChanged((int)nudKelvin.Value);
            Controls.Add(trbKelvin);
            Controls.Add(nudKelvin);
            Height = 45;
        }

        public int ColorTemperatureInKelvin
        {
            get { return mColorTemperatureInKelvin; }
            set
            {
                if (mColorTemperatureInKelvin == value)
                {
                    return;
                }
                mColorTemperatureInKelvin = value;
                ShowValue();
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ColorTemperatureInKelvin)));
            }
        }

        /// <summary>
        /// Limits what the slider and number box offer; a set value outside the range is pulled
        /// into it, 0 (unset) stays 0.
        /// </summary>
        public void SetMinimumMaxumKelvinRange(int minimumKelvin, int maximumKelvin)
        {
            mUpdating = true;
            trbKelvin.Minimum = minimumKelvin;
            trbKelvin.Maximum = maximumKelvin;
            nudKelvin.Minimum = minimumKelvin;
            nudKelvin.Maximum = maximumKelvin;
            mUpdating = false;
            if (mColorTemperatureInKelvin != 0)
            {
                ColorTemperatureInKelvin = Math.Min(Math.Max(mColorTemperatureInKelvin, minimumKelvin), maximumKelvin);
            }
            ShowValue();
        }

        private void ShowValue()
        {
            mUpdating = true;
            var shown = Math.Min(Math.Max(mColorTemperatureInKelvin, trbKelvin.Minimum), trbKelvin.Maximum);
            trbKelvin.Value = shown;
            nudKelvin.Value = shown;
            mUpdating = false;
        }

        private void OnControlValueChanged(int value)
        {
            if (!mUpdating)
            {
                ColorTemperatureInKelvin = value;
            }
        }
    }
}
