/*
 * Dialog around a colour temperature selector that exposes its kelvin value as a short and reports
 * whether OK was pressed. When the selector reports that colour temperature setting was toggled
 * while the value is 0, DefaultColorTemperature is filled in. Set DefaultColorTemperature before
 * showing the dialog for that to take effect.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.userControls
{
    public partial class TemperatureColorSelectorDialog : Form
    {
        public short DefaultColorTemperature { get; set; }

        public short ColorTemperatureInKelvin
        {
            // The selector's value is narrowed to short.
            get { return (short)colorTemperatureSelector.ColorTemperatureInKelvin; }
            set { colorTemperatureSelector.ColorTemperatureInKelvin = value; }
        }

        public bool UserSelectedOk { get; private set; }

        public TemperatureColorSelectorDialog()
        {
            InitializeComponent();

            colorTemperatureSelector.PropertyChanged += ColorTemperatureSelector_PropertyChanged;
        }

        public void SetMinimumMaxumKelvinRange(int minimumKelvin, int maximumKelvin)
        {
            colorTemperatureSelector.SetMinimumMaxumKelvinRange(minimumKelvin, maximumKelvin);
        }

        private void ColorTemperatureSelector_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsSetColorTemperatureEnabled")
            {
                if (colorTemperatureSelector.ColorTemperatureInKelvin == 0)
                {
                    colorTemperatureSelector.ColorTemperatureInKelvin = DefaultColorTemperature;
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // OK has no DialogResult, so callers read UserSelectedOk; it stays false after Cancel
            // or closing the window.
            UserSelectedOk = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
