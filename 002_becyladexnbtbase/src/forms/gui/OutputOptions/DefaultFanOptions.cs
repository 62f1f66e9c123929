/*
 * Edits a multi-speed fan's number of speed steps and its power. The combo box is filled once in
 * the constructor with keys taken from FanSupportedSpeeds. Assigning Fan selects the matching key
 * and shows the power, and edits in either control are written back to the fan. The attribute
 * registers the panel for TTFan, but DataModel accepts any TTMultiSpeedFanBase.
 */
using System;
using System.Text;
using System.Windows.Forms;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms.IInterfaces;
using be.cyladex.nbtfile.doip;
namespace be.cyladex.nbtbase.forms.gui.OutputOptions
{
    [OutputOptions(typeof(TTFan), true)]
    public partial class DefaultFanOptions : UserControl, TTInterfaceScreenPart
    {
        TTMultiSpeedFanBase _fan;
        
        public Interface TTinterface { get; set; }

        #region TTInterfaceScreenPart Members

        public object DataModel
        {
            get { return Fan; }
            set
            {
                // A null value also throws here, because a null reference is never an instance of
                // the type.
                if ((!(value is TTMultiSpeedFanBase)))
                    throw new InvalidCastException(String.Format("Data model must by an instance of {0}","TTMultiSpeedFanBase"));
                Fan = (TTMultiSpeedFanBase)value;
            }
        }
        #endregion

        #region Fan

        public TTMultiSpeedFanBase Fan
        {
            get { return _fan; }
            set
            {
                if ((_fan == value))
                    return;
                BeforeFanChange();
                _fan = value;
                AfterFanChange();
            }
        }

        public DefaultFanOptions()
        {
            InitializeComponent();
            // The items must exist before a fan is assigned, so that SelectedKey can find a
            // matching entry.
            FillFanSpeedModes();
        }

        public void OnActivation(params object[] paramaterObject){ }

        private void FillFanSpeedModes()
        {
            cmbDimmableFan.AddItem((int) FanSupportedSpeeds.TwoSteps, be.cyladex.nbtbase.Classes.Resources.NamesRsm.GetString("TWO_STEPS"));
            cmbDimmableFan.AddItem((int) FanSupportedSpeeds.TreeSteps, be.cyladex.nbtbase.Classes.Resources.NamesRsm.GetString("TREE_STEPS"));
            cmbDimmableFan.AddItem((int) FanSupportedSpeeds.FourSteps, be.cyladex.nbtbase.Classes.Resources.NamesRsm.GetString("FOUR_STEPS"));
            cmbDimmableFan.AddItem((int) FanSupportedSpeeds.FiveSteps, be.cyladex.nbtbase.Classes.Resources.NamesRsm.GetString("FIVE_STEPS"));            
        }

        private void AfterFanChange()
        {
            if (Fan == null) return;

            // The enum is cast to int so that it matches the keys added in FillFanSpeedModes.
            cmbDimmableFan.SelectedKey = (int) Fan.SupportedFanSpeeds;
            txbPower.Text = Fan.mPower.ToString();            
        }

        private void BeforeFanChange()
        {            
        }
        #endregion
        
        private void cmbDimmableFan_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Converts the selected int key back to the enum and stores it on the fan.
            Fan.SupportedFanSpeeds = (FanSupportedSpeeds)this.cmbDimmableFan.SelectedKey;
        }

        /// <summary>
        /// Text that does not parse as an int, or overflows it, is replaced by the fan's stored
        /// power.
        /// </summary>
        private void txbPower_Leave(object _1, EventArgs _2)
        {
            try
            {
                int power = Int32.Parse(txbPower.Text);
                Fan.mPower = power;
            }
            catch (FormatException)
            {
                txbPower.Text = Fan.mPower.ToString();
            }
            catch (OverflowException)
            {
                txbPower.Text = Fan.mPower.ToString();
            }
        }
    }
}
