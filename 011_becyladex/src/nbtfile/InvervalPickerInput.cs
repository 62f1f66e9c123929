using System.Windows.Forms;

namespace be.cyladex.nbtfile
{
    /// <summary>
    /// Enters an interval as hours, minutes, seconds and milliseconds; the Clear link sets all
    /// four back to zero.
    /// </summary>
    public partial class InvervalPickerInput : UserControl
    {
        public InvervalPickerInput()
        {
            InitializeComponent();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HoursDrop.Value = 0;
            MinutesDrop.Value = 0;
            SecondsDrop.Value = 0;
            MilliSecondsDrop.Value = 0;
        }
    }
}
