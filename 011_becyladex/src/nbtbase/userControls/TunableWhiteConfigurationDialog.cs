/*
 * Dialog around a tunable white selector that passes through its brightness, colour temperature
 * and option flags, and reports whether OK was pressed. Turning a set-flag on, either through
 * these properties or from the selector's own change notification, fills an unset value with a
 * default. A brightness of 254 is replaced by DefaultBrightness, and a temperature of 0 by
 * DefaultColorTemperature. The OK button is enabled according to the two set-flags, and the form
 * height follows the selector's height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.userControls
{
    public partial class TunableWhiteConfigurationDialog : Form
    {
        public byte Brightness
        {
            get { return (byte)colorTemperatureSelector.Brightness; }
            set
            {
                // Only 0–100 and 254 are accepted, e.g. 101 throws and 254 passes.
                if (value < 0 || (value > 100 && value != 254))
                {
                    throw new ArgumentOutOfRangeException("Brightness", "Brightness must be between 0 and 100");
                }
                colorTemperatureSelector.Brightness = value;
            }
        }

        public bool IsHumanCentricLightningVisible
        {
            get { return colorTemperatureSelector.IsHumanCentricLightningVisible; }
            set { colorTemperatureSelector.IsHumanCentricLightningVisible = value; }
        }

        public short DefaultColorTemperature { get; set; }

        public short ColorTemperatureInKelvin
        {
            get { return (short)colorTemperatureSelector.ColorTemperatureInKelvin; }
            set { colorTemperatureSelector.ColorTemperatureInKelvin = value; }
        }

        public bool IsColorTemperatureInKelvinAttachedToDaylightCurve
        {
            get { return colorTemperatureSelector.IsColorTemperatureInKelvinAttachedToDaylightCurve; }
            set { colorTemperatureSelector.IsColorTemperatureInKelvinAttachedToDaylightCurve = value; }
        }

        public bool IsSetColorTemperatureEnabled
        {
            get { return colorTemperatureSelector.IsSetColorTemperatureEnabled; }
            set
            {
                // The default is written before the flag, so the selector already holds a nonzero
                // value when setting is enabled.
                if (value == true && colorTemperatureSelector.ColorTemperatureInKelvin == 0)
                {
                    colorTemperatureSelector.ColorTemperatureInKelvin = DefaultColorTemperature;
                }
                colorTemperatureSelector.IsSetColorTemperatureEnabled = value;
            }
        }

        public bool IsSetBrightnessEnabled
        {
            get { return colorTemperatureSelector.IsSetBrightnessEnabled; }
            set
            {
                // DefaultBrightness is the public field declared with the designer fields.
                if (value == true && colorTemperatureSelector.Brightness == 254)
                {
                    colorTemperatureSelector.Brightness = DefaultBrightness;
                }
                colorTemperatureSelector.IsSetBrightnessEnabled = value;
            }
        }

        public bool IsBrightnessMandatory
        {
            get { return colorTemperatureSelector.IsBrightnessMandatory; }
            set { colorTemperatureSelector.IsBrightnessMandatory = value; }
        }

        public bool UserSelectedOk { get; private set; }

        public TunableWhiteConfigurationDialog()
        {
            InitializeComponent();

            colorTemperatureSelector.PropertyChanged += ColorTemperatureSelector_PropertyChanged;
            colorTemperatureSelector.SizeChanged += ColorTemperatureSelector_SizeChanged;
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls and handlers exist before the
        /// brightness options are set.
        /// </summary>
        public TunableWhiteConfigurationDialog(bool isBrightnessConfigurationVisible, bool isBrightnessConfigurationToggleMode)
            : this()
        {
            colorTemperatureSelector.IsBrightnessConfigurationVisible = isBrightnessConfigurationVisible;
            colorTemperatureSelector.IsBrightnessConfigurationToggleMode = isBrightnessConfigurationToggleMode;
        }

        public void SetMinimumMaxumKelvinRange(int minimumKelvin, int maximumKelvin)
        {
            colorTemperatureSelector.SetMinimumMaxumKelvinRange(minimumKelvin, maximumKelvin);
        }

        private void ColorTemperatureSelector_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // With brightness configuration hidden, OK is always enabled. Otherwise OK needs at
            // least one set-flag on, e.g. both flags off disables OK.
            if (e.PropertyName == "IsSetBrightnessEnabled" || e.PropertyName == "IsSetColorTemperatureEnabled")
            {
                if (colorTemperatureSelector.IsBrightnessConfigurationVisible == false)
                {
                    btnOk.Enabled = true;
                }
                else
                {
                    btnOk.Enabled = colorTemperatureSelector.IsSetColorTemperatureEnabled || colorTemperatureSelector.IsSetBrightnessEnabled;
                }
            }

            // These checks repeat the defaults from the property setters, so a toggle made inside
            // the selector gets them too.
            if (e.PropertyName == "IsSetBrightnessEnabled")
            {
                if (colorTemperatureSelector.Brightness == 254)
                {
                    colorTemperatureSelector.Brightness = DefaultBrightness;
                }
            }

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
            UserSelectedOk = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ColorTemperatureSelector_SizeChanged(object sender, EventArgs e)
        {
            // The first layout row takes the selector's height, and the form height becomes both
            // rows plus 40 pixels, e.g. 300 + 40 + 40 = 380. The width is unchanged.
            this.tableLayoutPanel1.RowStyles[0].Height = colorTemperatureSelector.GetCorrectHeight();
            this.Size = new Size(this.Size.Width, (int)this.tableLayoutPanel1.RowStyles[0].Height + (int)this.tableLayoutPanel1.RowStyles[1].Height + 40);
        }
    }
}
