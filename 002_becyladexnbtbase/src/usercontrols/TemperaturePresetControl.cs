/*
 * A WinForms user control that edits one sensor's temperature limits and its day, night, standby
 * and cooling-night presets. Values are held in kelvin inside DudObject items and shown in
 * Celsius, with 273 as the offset. Setting CurrentSensor or InputInterface rebuilds every list
 * through InitSensorPresets, and InputInterface.Kind decides the list ranges and the limit rules.
 * Selection changes write back to the sensor. Leave handlers snap typed text to the nearest list
 * item, and a PropertyChanged subscription on the sensor rebuilds the lists when the step size
 * changes.
 */
#region Using

using System;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Definitions;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.exceptions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;

#endregion

namespace be.cyladex.nbtbase.usercontrols
{
	public class TemperaturePresetControl : UserControl
	{
        /// <summary>
        /// Set only while InitSensorPresets runs. CheckPresetLimits returns true while it is set,
        /// so the selection changes made by the rebuild itself neither fail validation nor show
        /// message boxes.
        /// </summary>
        private bool _initializing;
        private TTSensor _currentSensor;
        /// <summary>
        /// Its Kind selects the ranges in the Fill methods and the bounds in CheckPresetLimits.
        /// </summary>
        private InputInterface _inputInterface;

		private System.ComponentModel.IContainer components;
        private GroupBox grbSensorPresets;
        private DomainUpDown txtMinTemperature;
        private Label lblMinTemp;
        private DomainUpDown txtMaxTemperature;
        private Label lblMaxTemp;
        private DomainUpDown udPresetCoolingNight;
        private Label lblCoolD;
        private Label lblCoolSB;
        private Label lblPresetD;
        private Label lblPresetN;
        private Label lblPresetSB;
        private DomainUpDown udPresetNight;
        private DomainUpDown udPresetStandby;
        private DomainUpDown udPresetDay;
        private DomainUpDown udPresetHysteris;
        private Label lblEquals;

        /// <summary>
        /// The setter moves the PropertyChanged subscription from the old sensor to the new one,
        /// then rebuilds. The rebuild does nothing until InputInterface is also set, so both must
        /// be assigned, in either order.
        /// </summary>
        public TTSensor CurrentSensor
        {
            get
            {
                return _currentSensor;
            }
            set
            {
                if (_currentSensor != null)
                    _currentSensor.PropertyChanged -= CurrentSensor_PropertyChanged;
                _currentSensor = value;
                if (_currentSensor != null)
                    _currentSensor.PropertyChanged += CurrentSensor_PropertyChanged;
                InitSensorPresets();
            }
        }

        public InputInterface InputInterface
        {
            get
            {
                return _inputInterface;
            }
            set
            {
                _inputInterface = value;
                InitSensorPresets();
            }
        }

        /// <summary>
        /// Read only when InputInterface.Kind is HVAC, in both Fill methods, so it must be set
        /// before a rebuild for that kind.
        /// </summary>
        public TdsInterfaceTypeDefinition InterfaceTypeDefinition
        {
            get;
            set;
        }

        /// <summary>
        /// Read from the workspace's global table on every access; it is the offset added to the
        /// day value for the cooling figures.
        /// </summary>
        private float DeltaTemperature
        {
			get { return WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.getDeltaTempVal(); }
        }

		public TemperaturePresetControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Takes the day value and the hysteresis from the controls, not from the sensor. Each
        /// comes from the selected item, or from the parsed text when nothing is selected, and an
        /// unparsable text skips the check by returning true. It then applies kind-specific kelvin
        /// bounds to day minus standby and to day plus standby plus delta. On a violation it shows
        /// a message, rebuilds from the sensor and returns false. Kinds not listed always pass.
        /// </summary>
        private bool CheckPresetLimits()
        {
            if (_initializing)
                return true;

            float DayTemperature;
            if (udPresetDay.SelectedItem == null)
            {
                try
                {
                    // Keeps the text before the first space, 'L' or 'l', turns '.' into ',' and
                    // parses it with the current culture.
                    DayTemperature = float.Parse(udPresetDay.Text.Split(new char[] { ' ', 'L', 'l' })[0].Replace('.', ','));
                }
                catch (Exception) { return true; }
            }
            else
                DayTemperature = ((DudObject)udPresetDay.SelectedItem).GetFloatIndex();
            float StandByTemperature;
            if (udPresetHysteris.SelectedItem == null)
            {
                try
                {
                    StandByTemperature = float.Parse(udPresetHysteris.Text.Split(new char[] { ' ', 'L', 'l' })[0].Replace('.', ','));
                }
                catch (Exception) { return true; }
            }
            else
                StandByTemperature = ((DudObject)udPresetHysteris.SelectedItem).GetFloatIndex();

            // For example, day 294 and standby 2 give 292, which is at least 289, and with a delta
            // of 3 the sum is 299, which is at most 305, so the check passes.
            if (InputInterface.Kind == Interfaces.Speechmodule)
            {
				if ((DayTemperature - StandByTemperature) < 289f || (DayTemperature + StandByTemperature + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.getDeltaTempVal()) > 305f)
                {
                    TTMessageBox.Show(WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.InputDefForm").GetString("msbText10"));
                    InitSensorPresets();
                    return false;
                }
            }
            else if (InputInterface.Kind == Interfaces.TouchPanel)
            {
				// Same shape as the speech module check, but with the narrower 290 to 303 band.
				if ((DayTemperature - StandByTemperature) < 290f || (DayTemperature + StandByTemperature + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.getDeltaTempVal()) > 303f)
                {
                    TTMessageBox.Show(WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.InputDefForm").GetString("msbText12"));
                    InitSensorPresets();
                    return false;
                }
            }
            else if (InputInterface.Kind == Interfaces.IR_Cookie_HVAC)
            {
                // The lower bound here comes from the device's minimum temperature. When auto mode
                // is enabled, day plus delta must also reach at least 294.
                SerialTypeHVAC hvac = (SerialTypeHVAC)SerialLibrary.GetSerialTypeForDevice(((IR_Cookie_HVAC)InputInterface).GetHVACDevice());
                if ((DayTemperature - StandByTemperature) < hvac.GetMinimumTemperatureAsKelvin() ||
					(DayTemperature + StandByTemperature + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.getDeltaTempVal()) > 303f ||
                    (DayTemperature + DeltaTemperature) < 294f && WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.AutoModeEnabled)
                {
                    // The message is formatted with the device minimum and the fixed value 30.
                    TTMessageBox.Show(string.Format(WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.InputDefForm").GetString("msbText16"), hvac.MinimumTemperature, 30f));
                    InitSensorPresets();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Builds a descending kelvin list from a top value down to a floor in steps of the
        /// sensor's step size. For HVAC the list runs from the configuration maximum to 293, for
        /// the IR HVAC cookie from the device maximum to 289, and for any other kind from 353 to
        /// 293. With a step of 0.5 the last case gives 353, 352.5, … 293, which is 121 items.
        /// </summary>
        private void FillMaximumTemperature()
        {
            txtMaxTemperature.SelectedIndex = -1;
            txtMaxTemperature.Items.Clear();
            // A step of zero or less keeps val from falling, so the loops below would not end.
            float stepSize = (float)CurrentSensor.StepSizeResolution;

			if (InputInterface.Kind == Interfaces.HVAC)
			{
				float val = InterfaceTypeDefinition.HVACConfiguration.GetMaximumTemperatureAsKelvin();
				while (val >= 293f)
				{
					txtMaxTemperature.Items.Add(new DudObject(val, 1));
					val -= stepSize;
				}
			}
			else if (InputInterface.Kind == Interfaces.IR_Cookie_HVAC)
			{
				SerialTypeHVAC hvac = (SerialTypeHVAC)SerialLibrary.GetSerialTypeForDevice(((IR_Cookie_HVAC)InputInterface).GetHVACDevice());
				float val = hvac.GetMaximumTemperatureAsKelvin();
				while (val >= 289f)
				{
					txtMaxTemperature.Items.Add(new DudObject(val, 1));
					val -= stepSize;
				}
			}
			else
			{
				float val = 353;
				while (val >= 293)
				{
					txtMaxTemperature.Items.Add(new DudObject(val, 1));
					val -= stepSize;
				}
			}

            // First needs an item exactly equal to SensMaxTemp, so the stored maximum must lie on
            // this step grid, or the call throws.
            txtMaxTemperature.SelectedItem = txtMaxTemperature.Items.OfType<DudObject>().First(x => x.GetFloatIndex() == CurrentSensor.SensMaxTemp);
            // Tag keeps the last accepted item, and txtMaxTemperature_Leave restores the text from
            // it when input is rejected.
            txtMaxTemperature.Tag = txtMaxTemperature.SelectedItem;
            txtMaxTemperature.Text = txtMaxTemperature.SelectedItem.ToString();
        }

        /// <summary>
        /// Always starts at 303 and counts down to a floor: the configuration minimum for HVAC, the
        /// device minimum for the IR HVAC cookie, and 278 otherwise. If the floor is above 303 the
        /// list stays empty.
        /// </summary>
        private void FillMinimumTemperature()
        {
            txtMinTemperature.SelectedIndex = -1;
            txtMinTemperature.Items.Clear();
            float stepSize = (float)CurrentSensor.StepSizeResolution;

			if (InputInterface.Kind == Interfaces.HVAC)
			{
				float val = 303f;
				while (val >= InterfaceTypeDefinition.HVACConfiguration.GetMinimumTemperatureAsKelvin())
				{
					txtMinTemperature.Items.Add(new DudObject(val, 1));
					val -= stepSize;
				}
			}
			else if (InputInterface.Kind == Interfaces.IR_Cookie_HVAC)
			{
				SerialType hvac = SerialLibrary.GetSerialTypeForDevice(((IR_Cookie_HVAC)InputInterface).GetHVACDevice());
				float val = 303f;
				while (val >= ((SerialTypeHVAC)hvac).GetMinimumTemperatureAsKelvin())
				{
					txtMinTemperature.Items.Add(new DudObject(val, 1));
					val -= stepSize;
				}
			}
			else
			{
				float val = 303f;
				while (val >= 278)
				{
					txtMinTemperature.Items.Add(new DudObject(val, 1));
					val -= stepSize;
				}
			}

            // Unlike the maximum, a stored minimum that is off the grid falls back to the first
            // item, which is 303.
            txtMinTemperature.SelectedItem = txtMinTemperature.Items.OfType<DudObject>().FirstOrDefault(x => x.GetFloatIndex() == CurrentSensor.SensMinTemp);
            if (txtMinTemperature.SelectedItem == null)
                txtMinTemperature.SelectedItem = txtMinTemperature.Items[0];

            txtMinTemperature.Tag = txtMinTemperature.SelectedItem;
            txtMinTemperature.Text = txtMinTemperature.SelectedItem.ToString();
        }

        /// <summary>
        /// Needs both the sensor and the interface set. It refills the max and min lists, then the
        /// four preset boxes, then runs the day and night Leave logic so the text and the selection
        /// agree.
        /// </summary>
        private void InitSensorPresets()
        {
            if (CurrentSensor == null)
                return;
            if (InputInterface == null)
                return;

            _initializing = true;

            FillMaximumTemperature();
            FillMinimumTemperature();


            udPresetDay.Tag = "DAY";
            udPresetNight.Tag = "NIGHT";

            // The cooling-night box is filled with climate control mode 2; the other boxes use the
            // default mode 1.
            InitPresetUpDownControl(udPresetCoolingNight, Presets.NIGHT, CurrentSensor, CurrentSensor.GetCoolingNight(), 2);
            InitPresetUpDownControl(udPresetHysteris, Presets.STANDY, CurrentSensor, CurrentSensor.GetStandby());
            InitPresetUpDownControl(udPresetDay, Presets.DAY, CurrentSensor, CurrentSensor.GetDay());
            InitPresetUpDownControl(udPresetNight, Presets.NIGHT, CurrentSensor, CurrentSensor.GetNight());

            // Called directly with null arguments. Because _initializing is still true, the limit
            // check inside passes.
            udPresetDay_Leave(null, null);
            udPresetNight_Leave(null, null);

            _initializing = false;
        }

        /// <summary>
        /// The sensor fills the box's items. The nearest item to the stored value is then selected,
        /// so a value off the grid snaps to the closest step.
        /// </summary>
        private void InitPresetUpDownControl(DomainUpDown dud, Presets prst, TTSensor sens, float val, byte climateControlMode = 1)
        {
            sens.InitPresetUpDownControl(dud, prst, climateControlMode);
            dud.SelectedItem = dud.Items.OfType<DudObject>().GetNearestValue(val);
        }

		/// <summary>
		/// The standby flag also drives the equals label and the hysteresis box, and the cool flag
		/// drives both cooling labels and the cooling-night box.
		/// </summary>
		public void SetPresetVisibility(bool day, bool night, bool standby, bool cool)
		{
			lblPresetD.Visible = day;
			lblPresetN.Visible = night;
			lblPresetSB.Visible = standby;
			lblEquals.Visible = standby;

			lblCoolD.Visible = cool;
			udPresetCoolingNight.Visible = cool;
			lblCoolSB.Visible = cool;
			udPresetHysteris.Visible = standby;
			udPresetDay.Visible = day;
			udPresetNight.Visible = night;
			udPresetStandby.Visible = standby;
		}

        /// <summary>
        /// Validates the limits, reads the text as Celsius through NumberHelper and selects the
        /// item nearest to that value plus 273. For example, "21" maps to 294. A failed check, a
        /// parse error or no selection ends in a rebuild from the sensor's values.
        /// </summary>
        private void SynchronizeUnderlayingValueWithTextOfPreset(DomainUpDown dud)
        {
            if (CurrentSensor == null)
                return;

            try
            {
                if (!CheckPresetLimits()) 
					throw new InvalidValueException();

				float temp_celcius = (float)NumberHelper.GetDoubleFromText(dud.Text.Trim());
                dud.SelectedItem = dud.Items.OfType<DudObject>().GetNearestValue(temp_celcius + 273f);

                if (dud.SelectedIndex == -1) 
					throw new InvalidValueException();
            }
            catch (Exception)
            {
                InitSensorPresets();
            }
        }

		/// <summary>
		/// This hides Component.Dispose() rather than overriding it; Dispose(bool) also removes the
		/// handler, so it is removed whichever reference Dispose is called through.
		/// </summary>
		public new void Dispose()
		{
            if (CurrentSensor != null)
                CurrentSensor.PropertyChanged -= CurrentSensor_PropertyChanged;
            base.Dispose();
		}

        /// <summary>
        /// Validates first, then writes Day to the sensor and refreshes the derived displays. With
        /// day 294, standby 2 and delta 3, the standby box shows 19, the day cooling label shows 24
        /// and the standby cooling label shows 26, each followed by the translated degree suffix.
        /// </summary>
        private void udPresetDay_SelectedItemChanged(object sender, EventArgs e)
        {
            if (udPresetDay.SelectedItem == null)
                return;
            if (CurrentSensor == null)
                return;

            if (!CheckPresetLimits())
			{
				InitSensorPresets();
				return;
			}

            float temp = ((DudObject)udPresetDay.SelectedItem).GetFloatIndex();

            // The standby figure uses the sensor's stored standby value, not the hysteresis box.
            udPresetStandby.Text = (temp - CurrentSensor.GetStandby() - 273f).ToString() + WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.InputDefForm").GetString("degreeC");
            CurrentSensor.Day = temp;

			lblCoolD.Text = WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.InputDefForm").GetString("AtCooling") + " " + (temp + DeltaTemperature - 273f).ToString() + WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.InputDefForm").GetString("degreeC");
			lblCoolSB.Text = WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.InputDefForm").GetString("AtCooling") + " " + (temp + DeltaTemperature + CurrentSensor.GetStandby() - 273f).ToString() + WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.InputDefForm").GetString("degreeC");
        }

        private void udPresetNight_SelectedItemChanged(object sender, EventArgs e)
        {
			if (udPresetNight.SelectedItem == null)
				return;
			
			// The night value is written straight to the sensor, with no limit check.
			float temp = ((DudObject)udPresetNight.SelectedItem).GetFloatIndex();
            CurrentSensor.Night = temp;
        }

        private void udPresetHysteris_SelectedItemChanged(object sender, EventArgs e)
        {
            // The limit check runs before the null checks below, and it reads the hysteresis box
            // as it stands.
            if (!CheckPresetLimits())
			{
				InitSensorPresets();
				return;
			}
				

			if (udPresetHysteris.SelectedItem == null)
				return;

            if (CurrentSensor == null)
                return;

            float temp = ((DudObject)udPresetHysteris.SelectedItem).GetFloatIndex();
            CurrentSensor.Standby = temp;

            // Derived values use the sensor's day value. With day 294, temp 2 and delta 3, the
            // standby box shows 19 and the cooling label shows 26.
            udPresetStandby.Text = (CurrentSensor.GetDay() - temp - 273f).ToString() + WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.InputDefForm").GetString("degreeC");
			float coolVal = CurrentSensor.GetDay() + DeltaTemperature + temp - 273f;
			lblCoolSB.Text = WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.InputDefForm").GetString("AtCooling") + " " + coolVal.ToString() + WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.InputDefForm").GetString("degreeC");
		}

        private void udPresetCoolingNight_SelectedItemChanged(object sender, EventArgs e)
        {
            if (udPresetCoolingNight.SelectedItem == null)
                return;
            if (CurrentSensor == null)
                return;

            // The cooling-night value is written to the sensor without a limit check.
            float temp = ((DudObject)udPresetCoolingNight.SelectedItem).GetFloatIndex();
            CurrentSensor.CoolNight = temp;
        }

        private void udPresetDay_Leave(object sender, EventArgs e)
        {
            SynchronizeUnderlayingValueWithTextOfPreset(udPresetDay);
        }

        private void udPresetNight_Leave(object sender, EventArgs e)
        {
            SynchronizeUnderlayingValueWithTextOfPreset(udPresetNight);
        }

        private void udPresetCoolingNight_Leave(object sender, EventArgs e)
        {
            SynchronizeUnderlayingValueWithTextOfPreset(udPresetCoolingNight);
        }

        /// <summary>
        /// Removes "°C" and parses the rest with the invariant culture, allowing only digits and a
        /// decimal point. For example, "25.5 °C" gives 25.5, which is 298.5 K once 273 is added.
        /// Unparsable text is replaced by the Tag item's text.
        /// </summary>
        private void txtMaxTemperature_Leave(object sender, EventArgs e)
        {
            if (CurrentSensor == null)
                return;
            if (txtMaxTemperature.Tag == null)
                return;

            float temp_celcius;

            if (!float.TryParse(txtMaxTemperature.Text.Replace("°C", "").Trim(), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out temp_celcius))
            {
                txtMaxTemperature.Text = ((DudObject)txtMaxTemperature.Tag).ToString();
                return;
            }

            if (temp_celcius == CurrentSensor.SensMaxTemp)
            {
                txtMaxTemperature.Text = ((DudObject)txtMaxTemperature.Tag).ToString();
                return;
            }

            // Snaps to the nearest list item and stores that item's kelvin value in the sensor,
            // the Tag and the text.
            DudObject newObject = txtMaxTemperature.Items.OfType<DudObject>().GetNearestValue(temp_celcius + 273f);
            txtMaxTemperature.SelectedItem = newObject;
            CurrentSensor.SensMaxTemp = newObject.GetFloatIndex();
            txtMaxTemperature.Tag = newObject;
            txtMaxTemperature.Text = newObject.ToString();
        }

        /// <summary>
        /// Mirrors txtMaxTemperature_Leave for the minimum list and SensMinTemp.
        /// </summary>
        private void txtMinTemperature_Leave(object sender, EventArgs e)
        {
            if (CurrentSensor == null)
                return;
            if (txtMinTemperature.Tag == null)
                return;

            float temp_celcius;

            if (!float.TryParse(txtMinTemperature.Text.Replace("°C", "").Trim(), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out temp_celcius))
            {
                txtMinTemperature.Text = ((DudObject)txtMinTemperature.Tag).ToString();
                return;
            }

            if (temp_celcius == CurrentSensor.SensMinTemp)
            {
                txtMinTemperature.Text = ((DudObject)txtMinTemperature.Tag).ToString();
                return;
            }

            DudObject newObject = txtMinTemperature.Items.OfType<DudObject>().GetNearestValue(temp_celcius + 273f);
            txtMinTemperature.SelectedItem = newObject;
            CurrentSensor.SensMinTemp = newObject.GetFloatIndex();
            txtMinTemperature.Tag = newObject;
            txtMinTemperature.Text = newObject.ToString();
        }

        private void CurrentSensor_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a step size change alters the list contents, so other property changes are
            // ignored.
            if (e.PropertyName == "StepSize")
                InitSensorPresets();
        }

		/// <summary>
		/// When disposing is true, it detaches from the sensor's PropertyChanged event and disposes
		/// the designer's component container.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (_currentSensor != null)
					_currentSensor.PropertyChanged -= CurrentSensor_PropertyChanged;
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemperaturePresetControl));
            this.grbSensorPresets = new System.Windows.Forms.GroupBox();
            this.txtMinTemperature = new System.Windows.Forms.DomainUpDown();
            this.lblMinTemp = new System.Windows.Forms.Label();
            this.txtMaxTemperature = new System.Windows.Forms.DomainUpDown();
            this.lblMaxTemp = new System.Windows.Forms.Label();
            this.udPresetCoolingNight = new System.Windows.Forms.DomainUpDown();
            this.lblCoolD = new System.Windows.Forms.Label();
            this.lblCoolSB = new System.Windows.Forms.Label();
            this.lblPresetD = new System.Windows.Forms.Label();
            this.lblPresetN = new System.Windows.Forms.Label();
            this.lblPresetSB = new System.Windows.Forms.Label();
            this.udPresetNight = new System.Windows.Forms.DomainUpDown();
            this.udPresetStandby = new System.Windows.Forms.DomainUpDown();
            this.udPresetDay = new System.Windows.Forms.DomainUpDown();
            this.udPresetHysteris = new System.Windows.Forms.DomainUpDown();
            this.lblEquals = new System.Windows.Forms.Label();
            this.grbSensorPresets.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbSensorPresets
            // 
            resources.ApplyResources(this.grbSensorPresets, "grbSensorPresets");
            this.grbSensorPresets.Controls.Add(this.txtMinTemperature);
            this.grbSensorPresets.Controls.Add(this.lblMinTemp);
            this.grbSensorPresets.Controls.Add(this.txtMaxTemperature);
            this.grbSensorPresets.Controls.Add(this.lblMaxTemp);
            this.grbSensorPresets.Controls.Add(this.udPresetCoolingNight);
            this.grbSensorPresets.Controls.Add(this.lblCoolD);
            this.grbSensorPresets.Controls.Add(this.lblCoolSB);
            this.grbSensorPresets.Controls.Add(this.lblPresetD);
            this.grbSensorPresets.Controls.Add(this.lblPresetN);
            this.grbSensorPresets.Controls.Add(this.lblPresetSB);
            this.grbSensorPresets.Controls.Add(this.udPresetNight);
            this.grbSensorPresets.Controls.Add(this.udPresetStandby);
            this.grbSensorPresets.Controls.Add(this.udPresetDay);
            this.grbSensorPresets.Controls.Add(this.udPresetHysteris);
            this.grbSensorPresets.Controls.Add(this.lblEquals);
            this.grbSensorPresets.Name = "grbSensorPresets";
            this.grbSensorPresets.TabStop = false;
            // 
            // txtMinTemperature
            // 
            resources.ApplyResources(this.txtMinTemperature, "txtMinTemperature");
            this.txtMinTemperature.Name = "txtMinTemperature";
            this.txtMinTemperature.Leave += new System.EventHandler(this.txtMinTemperature_Leave);
            // 
            // lblMinTemp
            // 
            resources.ApplyResources(this.lblMinTemp, "lblMinTemp");
            this.lblMinTemp.Name = "lblMinTemp";
            // 
            // txtMaxTemperature
            // 
            resources.ApplyResources(this.txtMaxTemperature, "txtMaxTemperature");
            this.txtMaxTemperature.Name = "txtMaxTemperature";
            this.txtMaxTemperature.Leave += new System.EventHandler(this.txtMaxTemperature_Leave);
            // 
            // lblMaxTemp
            // 
            resources.ApplyResources(this.lblMaxTemp, "lblMaxTemp");
            this.lblMaxTemp.Name = "lblMaxTemp";
            // 
            // udPresetCoolingNight
            // 
            resources.ApplyResources(this.udPresetCoolingNight, "udPresetCoolingNight");
            this.udPresetCoolingNight.Name = "udPresetCoolingNight";
            this.udPresetCoolingNight.SelectedItemChanged += new System.EventHandler(this.udPresetCoolingNight_SelectedItemChanged);
            this.udPresetCoolingNight.Leave += new System.EventHandler(this.udPresetCoolingNight_Leave);
            // 
            // lblCoolD
            // 
            resources.ApplyResources(this.lblCoolD, "lblCoolD");
            this.lblCoolD.Name = "lblCoolD";
            // 
            // lblCoolSB
            // 
            resources.ApplyResources(this.lblCoolSB, "lblCoolSB");
            this.lblCoolSB.Name = "lblCoolSB";
            // 
            // lblPresetD
            // 
            resources.ApplyResources(this.lblPresetD, "lblPresetD");
            this.lblPresetD.Name = "lblPresetD";
            // 
            // lblPresetN
            // 
            resources.ApplyResources(this.lblPresetN, "lblPresetN");
            this.lblPresetN.Name = "lblPresetN";
            // 
            // lblPresetSB
            // 
            resources.ApplyResources(this.lblPresetSB, "lblPresetSB");
            this.lblPresetSB.Name = "lblPresetSB";
            // 
            // udPresetNight
            // 
            resources.ApplyResources(this.udPresetNight, "udPresetNight");
            this.udPresetNight.Name = "udPresetNight";
            this.udPresetNight.SelectedItemChanged += new System.EventHandler(this.udPresetNight_SelectedItemChanged);
            this.udPresetNight.Leave += new System.EventHandler(this.udPresetNight_Leave);
            // 
            // udPresetStandby
            // 
            this.udPresetStandby.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.udPresetStandby, "udPresetStandby");
            this.udPresetStandby.Name = "udPresetStandby";
            this.udPresetStandby.ReadOnly = true;
            // 
            // udPresetDay
            // 
            resources.ApplyResources(this.udPresetDay, "udPresetDay");
            this.udPresetDay.Name = "udPresetDay";
            this.udPresetDay.SelectedItemChanged += new System.EventHandler(this.udPresetDay_SelectedItemChanged);
            this.udPresetDay.Leave += new System.EventHandler(this.udPresetDay_Leave);
            // 
            // udPresetHysteris
            // 
            this.udPresetHysteris.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.udPresetHysteris, "udPresetHysteris");
            this.udPresetHysteris.Name = "udPresetHysteris";
            this.udPresetHysteris.ReadOnly = true;
            this.udPresetHysteris.SelectedItemChanged += new System.EventHandler(this.udPresetHysteris_SelectedItemChanged);
            // 
            // lblEquals
            // 
            resources.ApplyResources(this.lblEquals, "lblEquals");
            this.lblEquals.Name = "lblEquals";
            // 
            // TemperaturePresetControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbSensorPresets);
            this.Name = "TemperaturePresetControl";
            this.grbSensorPresets.ResumeLayout(false);
            this.grbSensorPresets.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
