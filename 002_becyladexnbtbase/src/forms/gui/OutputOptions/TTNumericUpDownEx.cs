using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.forms.gui.OutputOptions
{
    /// <summary>
    /// Sets up a numeric control for the way a dimmer gives its minimum dim level.
    /// </summary>
    public static class TTNumericUpDownEx
    {
        /// <summary>
        /// Volts are shown with one decimal in steps of 0.1 up to 4 V, percentages as whole
        /// numbers up to 100 %. Without support the control is hidden.
        /// </summary>
        public static void SetMinimumDimLevelType(TTNumericUpDown control, MinDimLevelSupport type)
        {
            control.Visible = type != MinDimLevelSupport.NONE;
            if (type == MinDimLevelSupport.VOLTAGE)
            {
                control.DecimalPlaces = 1;
                control.Increment = 0.1m;
                control.Maximum = 4;
                control.Unit = "V";
            }
            else if (type == MinDimLevelSupport.PROCENT)
            {
                control.DecimalPlaces = 0;
                control.Increment = 1;
                control.Maximum = 100;
                control.Unit = "%";
            }
        }
    }
}
