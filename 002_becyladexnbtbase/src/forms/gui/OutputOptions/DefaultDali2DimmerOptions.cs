/*
 * Edits the optional RGB and tunable-white companion functions of a DALI dimmer. Assigning Dimmer,
 * directly or through DataModel, unhooks the previous dimmer's PropertyChanged and looks up its
 * coupled RGB and colour-temperature dimmers in the workspace DOIP table. It then pushes them into
 * DaliRgbFunction and TemperatureControlFunction, whose After steps set the checkboxes, the Kelvin
 * text boxes and the dimmer's support flags. The _initialize flag is raised during that load so
 * the Before steps do not remove existing functions from the table. The checkbox handlers create
 * or remove functions through the DoipTableManager, and Name, Room and Icon changes on the dimmer
 * are copied onto whichever coupled functions exist.
 */
using System;
using System.Windows.Forms;
using be.cyladex.nbtbase.forms.IInterfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtbase.WorkspaceContext;
using System.ComponentModel;

namespace be.cyladex.nbtbase.forms.gui.OutputOptions
{
    public partial class DefaultDali2DimmerOptions : UserControl, TTInterfaceScreenPart
    {
        /// <summary>
        /// True only while the Dimmer setter runs; the Before steps of both function properties
        /// read it to tell a load from a user edit.
        /// </summary>
        bool _initialize;
        TTDimmer _dimmer;
        TTRGBDimmerBase _daliRgbFunction;
        TTCDimmerBase _temperatureControlFunction;
        /// <summary>
        /// Warm and cold Kelvin limits passed to CreateTTDaliTcDimmer when tunable white is
        /// switched on; OnActivation can replace them beforehand.
        /// </summary>
        private short defaultMinimumValue = 2000;
        private short defaultMaximumValue = 8000;

        public Interface TTinterface { get; set; }

        #region TTInterfaceScreenPart Members

        /// <summary>
        /// A null value also throws here, because a null reference is never an instance of
        /// TTDimmer.
        /// </summary>
        public object DataModel
        {
            get { return Dimmer; }
            set
            {
                if ((!(value is TTDimmer)))
                    throw new InvalidCastException(String.Format("Data model must by an instance of {0}", "TTDimmer"));
                Dimmer = (TTDimmer)value;
            }
        }
        #endregion

        #region Dimmer

        /// <summary>
        /// Reassigning the same instance returns early, so the coupled functions are not reloaded
        /// and the PropertyChanged handler is not subscribed twice.
        /// </summary>
        public TTDimmer Dimmer
        {
            get { return _dimmer; }
            set
            {
                if ((_dimmer == value))
                    return;
                _initialize = true;
                BeforeDimmerChange();
                _dimmer = value;
                AfterDimmerChange();
                _initialize = false;
            }
        }

        /// <summary>
        /// There is no equality check, so every assignment runs the Before step, which can remove
        /// the current function from the table, and then refreshes the checkbox.
        /// </summary>
        private TTRGBDimmerBase DaliRgbFunction
        {
            get { return _daliRgbFunction; }
            set
            {
                BeforeDaliRgbFunctionChange();
                _daliRgbFunction = value;
                AfterDaliRgbFunctionChange();
            }
        }

        /// <summary>
        /// As with DaliRgbFunction, every assignment runs both steps, including removal of the
        /// current tunable-white entry when not loading.
        /// </summary>
        public TTCDimmerBase TemperatureControlFunction
        {
            get { return _temperatureControlFunction; }
            set
            {
                BeforeDaliTemperatureControlFunctionChange();
                _temperatureControlFunction = value;
                AfterTemperatureControlFunctionChange();
            }
        }

        public DefaultDali2DimmerOptions()
        {
            InitializeComponent();
            // Unhooks the dimmer's event on disposal so the model no longer calls into this
            // control.
            Disposed += (_1, _2) => { if (_dimmer != null) _dimmer.PropertyChanged -= Dimmer_PropertyChanged; };
        }

        private void AfterDaliRgbFunctionChange()
        {
            // Setting Checked raises chkRgbSupport_CheckedChanged, but the field is already
            // assigned, so neither branch of that handler matches and nothing is created or
            // removed.
            chkRgbSupport.Checked = DaliRgbFunction != null;

            if (DaliRgbFunction != null && !Dimmer.SupportRgb) Dimmer.SupportRgb = true;
        }

        private void AfterDimmerChange()
        {
            // With no dimmer, both functions are cleared while _initialize is still true, so only
            // the UI is reset and nothing is removed from the table.
            if (Dimmer == null)
            {
                DaliRgbFunction = null;
                TemperatureControlFunction = null;
                return;
            }

            // Subscribed only for a non-null dimmer; BeforeDimmerChange removes it on the next
            // change.
            Dimmer.PropertyChanged += Dimmer_PropertyChanged;


            // Either lookup may return null, in which case the matching checkbox is cleared and
            // the Kelvin panel is hidden.
            TemperatureControlFunction = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetCoupledTcDimmer<TTDaliTcDimmer>(Dimmer);
            DaliRgbFunction = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetCoupledRgbDimmer<TTDaliRGBDimmer>(Dimmer);
        }

        private void AfterTemperatureControlFunctionChange()
        {
            // As with the RGB checkbox, the handler this raises finds the function already
            // assigned and does nothing.
            chkCtSupport.Checked = TemperatureControlFunction != null;

            if (TemperatureControlFunction == null)
            {
                pnlTcOptions.Visible = false;

                txtMaximum.Text = null;
                txtMinimum.Text = null;

                chkCTCoption.Checked = false;
                chkCTCoption.Enabled = false;
                return;
            }

            var currentConfigValue = TemperatureControlFunction.GetOptions();
            // When no options are returned, the panel keeps its previous visibility and text, and
            // the dimmer's tunable-white flag is left unchanged.
            if (currentConfigValue == null) return;

            pnlTcOptions.Visible = true;

            // Cold white is shown as the maximum and warm white as the minimum.
            txtMaximum.Text = currentConfigValue.KelvinColdWhite.ToString();
            txtMinimum.Text = currentConfigValue.KelvinWarmWhite.ToString();
            chkCTCoption.Checked = TemperatureControlFunction.IsDefaultUsedForDayLightCurve;
            chkCTCoption.Enabled = true;

            if (!Dimmer.SupportTunableWhite) Dimmer.SupportTunableWhite = true;
        }

        private void BeforeDaliRgbFunctionChange()
        {
            //Remove only when this is a change by the user. Not by SV loading.
            if (DaliRgbFunction != null && _initialize == false)
            {
                // Runs when the user unchecks RGB support, because the handler assigns null while
                // _initialize is false.
                ProsoftWorkspaceContext.Current.DoipTableManager.RemoveRgbFunction(DaliRgbFunction);
            }
        }
        private void BeforeDaliTemperatureControlFunctionChange()
        {
            //Remove only when this is a change by the user. Not by SV loading.
            if (TemperatureControlFunction != null && _initialize == false)
            {
                // The tunable-white entry is removed by the address of the current function,
                // before the field is overwritten.
                ProsoftWorkspaceContext.Current.DoipTableManager.RemoveTunableWhite(TemperatureControlFunction.Address);
            }
        }

        private void BeforeDimmerChange()
        {
            if (Dimmer != null) Dimmer.PropertyChanged -= Dimmer_PropertyChanged;
        }
        #endregion

        #region RGB Diode
        void chkRgbSupport_CheckedChanged(object _1, EventArgs _2)
        {
            if (chkRgbSupport.Checked && DaliRgbFunction == null) //Because this controll is targeted by the setting of DaliRgbFunction.
            {
                Dimmer.SupportRgb = true;
                // Assigning the new function runs its Before step with a null field, so nothing is
                // removed; the checkbox is already checked.
                DaliRgbFunction = ProsoftWorkspaceContext.Current.DoipTableManager.CreateTTDaliRgbDimmer(TTinterface as OutputInterface, Dimmer);
            }
            else if (!chkRgbSupport.Checked && DaliRgbFunction != null)
            {
                Dimmer.SupportRgb = false;
                // The null assignment runs BeforeDaliRgbFunctionChange, which removes the old
                // function from the table.
                DaliRgbFunction = null;
            }
        }
        #endregion

        #region Tunable White
        void chkCtSupport_CheckedChanged(object _1, EventArgs _2)
        {
            if (chkCtSupport.Checked && TemperatureControlFunction == null) //Because this controll is targeted by the setting of DaliTemperatureControlFunction.
            {
                // The new function is created with the current default limits; its After step
                // shows the panel and fills both text boxes from its options.
                TemperatureControlFunction = ProsoftWorkspaceContext.Current.DoipTableManager.CreateTTDaliTcDimmer(TTinterface as OutputInterface, Dimmer, defaultMinimumValue, defaultMaximumValue);
                Dimmer.SupportTunableWhite = true;

                chkCTCoption.Enabled = true;
                txtMaximum.Enabled = true;
                txtMinimum.Enabled = true;
            }
            else if (!chkCtSupport.Checked && TemperatureControlFunction != null)
            {
                Dimmer.SupportTunableWhite = false;
                // The null assignment removes the tunable-white entry and hides the panel. The
                // following Checked change raises chkCTCoption_CheckedChanged, which returns
                // because the function is now null.
                TemperatureControlFunction = null;
                chkCTCoption.Checked = false;
                chkCTCoption.Enabled = false;
            }
        }

        void Dimmer_PropertyChanged(object _, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(Dimmer.Name))
            {
                if (TemperatureControlFunction != null)
                    TemperatureControlFunction.Name = Dimmer.Name;

                if (DaliRgbFunction != null)
                    DaliRgbFunction.Name = Dimmer.Name;
                return;
            }

            if (args.PropertyName == nameof(Dimmer.Room))
            {
                if (TemperatureControlFunction != null)
                    TemperatureControlFunction.Room = Dimmer.Room;

                if (DaliRgbFunction != null)
                    DaliRgbFunction.Room = Dimmer.Room;
                return;
            }

            if (args.PropertyName == nameof(Dimmer.Icon))
            {
                // An icon (category) change is carried over to the linked functions.
                if (TemperatureControlFunction != null)
                    TemperatureControlFunction.Icon = Dimmer.Icon;

                if (DaliRgbFunction != null)
                    DaliRgbFunction.Icon = Dimmer.Icon;
                return;
            }
        }

        /// <summary>
        /// Parameters are read as RGB flag, tunable-white flag, then optional minimum and maximum
        /// Kelvin, each unboxed as bool or short. The limits are stored before the tunable-white
        /// checkbox is set, so OnActivation(true, true, (short)2700, (short)6500) creates the
        /// colour-temperature function with 2700 and 6500.
        /// </summary>
        public void OnActivation(params object[] parameters)
        {
            if (parameters.Length == 0) return;

            if ((bool)parameters[0] && DaliRgbFunction == null) chkRgbSupport.Checked = true;
            if (parameters.Length > 2)
                defaultMinimumValue = (short)parameters[2];
            if (parameters.Length > 3)
                defaultMaximumValue = (short)parameters[3];

            if ((bool)parameters[1] && TemperatureControlFunction == null) chkCtSupport.Checked = true;
        }

        #endregion

        /// <summary>
        /// Enter commits the cold-white value; text that is not a short, such as "40000" or "abc",
        /// is ignored and left in the box.
        /// </summary>
        private void txtMaximum_KeyDown(object _, KeyEventArgs args)
        {
            if (args.KeyCode == Keys.Return)
            {
                short kelvin;
                if (!short.TryParse(txtMaximum.Text, out kelvin)) return;
                TemperatureControlFunction.SetOptions(new TTCDimmerBase.TcOptions
                {
                    KelvinColdWhite = kelvin
                });
            }
        }

        /// <summary>
        /// Leaving the box commits the value the same way as Enter.
        /// </summary>
        private void txtMaximum_Leave(object _1, EventArgs _2)
        {
            short kelvin;
            if (!short.TryParse(txtMaximum.Text, out kelvin)) return;
            TemperatureControlFunction.SetOptions(new TTCDimmerBase.TcOptions
            {
                KelvinColdWhite = kelvin
            });
        }

        /// <summary>
        /// Enter commits the warm-white value; unparsable or out-of-range text is ignored.
        /// </summary>
        private void txtMinimum_KeyDown(object _, KeyEventArgs args)
        {
            if (args.KeyCode == Keys.Return)
            {
                short kelvin;
                if (!short.TryParse(txtMinimum.Text, out kelvin)) return;
                TemperatureControlFunction.SetOptions(new TTCDimmerBase.TcOptions
                {
                    KelvinWarmWhite = kelvin
                });
            }
        }

        /// <summary>
        /// Leaving the box commits the warm-white value the same way as Enter.
        /// </summary>
        private void txtMinimum_Leave(object _1, EventArgs _2)
        {
            short kelvin;
            if (!short.TryParse(txtMinimum.Text, out kelvin)) return;
            TemperatureControlFunction.SetOptions(new TTCDimmerBase.TcOptions
            {
                KelvinWarmWhite = kelvin
            });
        }

        private void chkCTCoption_CheckedChanged(object _1, EventArgs _2)
        {
            // Guards against the handler firing when code clears the checkbox while no
            // tunable-white function exists.
            if (TemperatureControlFunction == null) return;
            
            TemperatureControlFunction.IsDefaultUsedForDayLightCurve = chkCTCoption.Checked;
        }
    }
}
