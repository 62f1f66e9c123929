/*
 * Edits two settings of a plain dimmer: the minimum dim level in volts, through a numeric up-down,
 * and the power, through a text box. Assigning Dimmer copies both values into the controls, and
 * edits in either control are written back to the dimmer. The minimum-dim-level support type, set
 * through SetMinDimLevelSupportType, configures the up-down and is passed along when reading and
 * writing the dim value.
 */
using System;
using System.Windows.Forms;
using be.cyladex.nbtbase.forms.IInterfaces;
using be.cyladex.nbtfile.doip;
namespace be.cyladex.nbtbase.forms.gui.OutputOptions
{
    [OutputOptions(typeof(TTDimmer), true)]
    public partial class DefaultDimmerOptions : UserControl, TTInterfaceScreenPart
    {
        TTDimmer _dimmer;

        /// <summary>
        /// Holds the enum's default value until SetMinDimLevelSupportType assigns another.
        /// </summary>
        MinDimLevelSupport _minimumDimLevelSupportType;
        
        public Interface TTinterface { get; set; }

        #region TTInterfaceScreenPart Members

        public object DataModel
        {
            get { return Dimmer; }
            set
            {
                if ((!(value is TTDimmer)))
                    throw new InvalidCastException(String.Format("Data model must by an instance of {0}","TTDimmer"));
                Dimmer = (TTDimmer)value;
            }
        }
        #endregion

        #region Dimmer

        public TTDimmer Dimmer
        {
            get { return _dimmer; }
            set
            {
                if ((_dimmer == value))
                    return;
                BeforeDimmerChange();
                _dimmer = value;
                AfterDimmerChange();
            }
        }

        /// <summary>
        /// The setter skips equal values, so the control is reconfigured only when the type
        /// actually changes.
        /// </summary>
        private MinDimLevelSupport MinimumDimLevelSupportType
        {
            get { return _minimumDimLevelSupportType; }
            set
            {
                if (value == _minimumDimLevelSupportType) return;

                _minimumDimLevelSupportType = value;

                OnMinimumDimLevelSupportTypeChanged();
            }
        }

        public DefaultDimmerOptions()
        {
            InitializeComponent();
            // Applies the default support type once, because the property setter would never run
            // for a value equal to the default.
            OnMinimumDimLevelSupportTypeChanged();      
        }

        public void OnActivation(params object[] paramaterObject){ }

        private void AfterDimmerChange()
        {
            if (Dimmer == null) return;
            // Setting Value raises nudMinDimLevel_ValueChanged, which writes the same value back
            // to the dimmer that is already assigned.
            nudMinDimLevel.Value = Dimmer.GetMinimumDimValue(MinimumDimLevelSupportType);   
            txbPower.Text = Dimmer.mPower.ToString();   
        }

        private void BeforeDimmerChange()
        {
        }
        #endregion
        
        public void SetMinDimLevelSupportType(MinDimLevelSupport minimumDimLevelSupportType)
        {
            MinimumDimLevelSupportType = minimumDimLevelSupportType;
        }

        void OnMinimumDimLevelSupportTypeChanged()
        {
            TTNumericUpDownEx.SetMinimumDimLevelType(nudMinDimLevel, MinimumDimLevelSupportType);
        }
        
        private void nudMinDimLevel_ValueChanged(object sender, EventArgs e)
        {
            // Requires Dimmer to be set; the value is converted using the current support type.
            Dimmer.SetMinimumDimValueInVolt(nudMinDimLevel.Value, MinimumDimLevelSupportType);
        }

        private void nudMinDimLevel_VisibleChanged(object sender, EventArgs e)
        {
            lblMinDimLevel.Visible = nudMinDimLevel.Visible;
        }

        /// <summary>
        /// Text that is not an int, for example "abc" or "99999999999", is replaced by the dimmer's
        /// stored power instead of being saved.
        /// </summary>
        private void txbPower_Leave(object _1, EventArgs _2)
        {
            try
            {
                int power = Int32.Parse(txbPower.Text);
                Dimmer.mPower = power;
            }
            catch (FormatException)
            {
                txbPower.Text = Dimmer.mPower.ToString();
            }
            catch (OverflowException)
            {
                txbPower.Text = Dimmer.mPower.ToString();
            }

        }
    }
}
