/*
 * Edits a ventilation engine's air-quality sensor source, motion-detector delays, fan options and
 * output function. Assigning VentilationEngine runs AfterVentilationEngineChanged, which fills the
 * sensor list, chooses between a newly created sensor and an existing interface-owned one, and
 * seeds the health sensor control and the function selector. The radio buttons swap which row of
 * tblSensors is visible, and picking an existing sensor updates QualitySensor and the summary
 * panel. OK writes the output back, stores a newly defined sensor, registers the engine and
 * re-points its AirQualitySensor at QualitySensor, so VentilationEngine must be set before OK is
 * pressed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.forms.IInterfaces;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.prosoft.forms.IInterfaces;
using be.cyladex.prosoft.Properties;
using be.cyladex.prosoft.usercontrols;
using be.cyladex.prosoft.usercontrols.ViewModels;
using Resources = be.cyladex.prosoft.Properties.Resources;

namespace be.cyladex.prosoft.forms
{
    public partial class FormVentilationEngine : Form, INewDeviceScreenT<TTVentilationEngine>, INewDeviceScreen
    {
        public FormVentilationEngine(FormList parent)
        {
            _parent = parent;

            InitializeComponent();
            be.cyladex.nbtbase.classes.ScreenPlacement.KeepOnScreen(this);

            // Keeps the green border panel tall enough for the summary table. Example: a 150 px
            // table plus pnlSuccess padding 8+8 and border padding 1+1 gives 168 px.
            tblCurrentSourceSummary.SizeChanged += (s, e) =>
            {
                pnlSuccessBorder.Height = tblCurrentSourceSummary.Height + pnlSuccess.Padding.Vertical + pnlSuccessBorder.Padding.Vertical;
            };
        }

        /// <summary>
        /// Null until OK is pressed, because only btnOk_Click assigns NewDevice.
        /// </summary>
        public TTDevice GetNewDevice() => NewDevice;

        private FormList _parent;
        public TTVentilationEngine NewDevice { get; private set; }

        private TTVentilationEngine _ttVentilationFunction;
        public TTVentilationEngine VentilationEngine
        {
            get => _ttVentilationFunction;

            set
            {
                // Reassigning the same engine does nothing, so the sensors and options are not
                // rebuilt and any edits already made on the screen are kept.
                if (_ttVentilationFunction == value) return;
                _ttVentilationFunction = value;

                interfaceFunctionDisplayHeader1.ScreenDevice = _ttVentilationFunction;

                AfterVentilationEngineChanged();
            }
        }

        /// <summary>
        /// QualitySensor is the sensor whose address is written into the engine on OK. NewSensor is
        /// the sensor offered under the "define new" option.
        /// </summary>
        private TTSensor QualitySensor { get; set; }
        private TTSensor NewSensor { get; set; }

        /// <summary>
        /// Lists only air-quality-indicator sensors that have an owning interface. Each item is
        /// keyed by the sensor's hash code and carries the sensor itself.
        /// </summary>
        private void FillSensors()
        {
            cmbSensors.Items.Clear();

            foreach (var sensor in ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable
                .GetFunctionList<TTSensor>(Functions.F_SENSOR, false)
                .Where(x => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetOwnerInterface<Interface>(x.Value.Address) != null)
                .Where(x => x.Value.GetSensType() == (int)Sensors.AIR_QUALITY_INDICATOR)
                .Select(x => x.Value)
                .ToList())
            {
                cmbSensors.Items.Add(new CmbObjectT<TTSensor>(sensor.GetHashCode(), ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(sensor, false, true), false, sensor));
            }
        }

        /// <summary>
        /// QualitySensor must be non-null here. A category counts as included when its list exists
        /// and at least one entry has a device; included categories get the check icon and their
        /// sensor names, the others the not-allowed icon and an empty label.
        /// </summary>
        private void FillSensorSummery()
        {
            var isVocSensorIncluded = QualitySensor.VOCSensors != null && QualitySensor.VOCSensors.Any(x => x.HasDevice());
            var isHumiditySensorIncluded = QualitySensor.RhSensors != null && QualitySensor.RhSensors.Any(x => x.HasDevice());
            var isParticlesPressent = QualitySensor.ParticleSensors != null && QualitySensor.ParticleSensors.Any(x => x.HasDevice());
            var isCo2Pressent = QualitySensor.CO2Sensors != null && QualitySensor.CO2Sensors.Any(x => x.HasDevice());

            pctHumiditySensorIncluded.BackgroundImage = isHumiditySensorIncluded
                                        ? Resources.icon_greencheckmark_01
                                        : Resources.icon_notallowed_01;
            pctCO2SensorIncluded.BackgroundImage = isCo2Pressent
                ? Resources.icon_greencheckmark_01
                : Resources.icon_notallowed_01;
            pctVOCSensorIncluded.BackgroundImage = isVocSensorIncluded
                ? Resources.icon_greencheckmark_01
                : Resources.icon_notallowed_01;
            pctParticlesSensorIncluded.BackgroundImage = isParticlesPressent
                ? Resources.icon_greencheckmark_01
                : Resources.icon_notallowed_01;

            lblVOCSensorName.Text = isVocSensorIncluded ? GetSensorDisplayNames(QualitySensor.VOCSensors) : "";
            lblHumiditySensorName.Text = isHumiditySensorIncluded ? GetSensorDisplayNames(QualitySensor.RhSensors) : "";
            lblCO2SensorName.Text = isCo2Pressent ? GetSensorDisplayNames(QualitySensor.CO2Sensors) : "";
            lblParticlesSensorName.Text = isParticlesPressent ? GetSensorDisplayNames(QualitySensor.ParticleSensors) : "";
        }

        /// <summary>
        /// Resolves each entry that has a device to its sensor, then prefixes the sensor name with
        /// its room names. Example: rooms "Hall" and "Upstairs" with sensor "S1" give "Hall /
        /// Upstairs » S1"; with no rooms just "S1". Multiple sensors are joined with ", ".
        /// </summary>
        private static string GetSensorDisplayNames(IEnumerable<TTFncSet> sensors)
        {
            var table = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;

            return string.Join(", ",
                sensors.Where(x => x.HasDevice())
                    .Select(x =>
                {
                    var sensor = table.GetDevice<TTSensor>(x.GetSourceAdres(), false);
                    var room = $"{string.Join(" / ", sensor.Room.Select(r => table.Rooms[r].Name))}";
                    return string.IsNullOrEmpty(room)
                        ? sensor.Name
                        : $"{room} » {sensor.Name}";
                })
            );
        }

        private void AfterVentilationEngineChanged()
        {
            if (VentilationEngine == null) return;

            FillSensors();

            // With no sensor linked, a fresh sensor is created on the engine's central unit and
            // becomes both the new and the current sensor.
            if (!VentilationEngine.AirQualitySensor.HasDevice())
            {
                NewSensor = ProsoftWorkspaceContext.Current.DoipTableManager.CreateSensor(
                    VentilationEngine.Address.CentralUnit,
                    Sensors.AIR_QUALITY_INDICATOR);

                // NewSensor and QualitySensor are assigned before the radio is checked because
                // rdbDefinalNew_CheckedChanged copies NewSensor into QualitySensor.
                QualitySensor = NewSensor;
                rdbDefinalNew.Checked = true;
            }
            else
            {
                QualitySensor = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDevice<TTSensor>(VentilationEngine.AirQualitySensor.GetSourceAdres(), false);

                // A linked sensor with an owning interface is treated as an existing shared
                // sensor; one without an owner is handled as the engine's own sensor.
                rdbUseExising.Checked = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetOwnerInterface<Interface>(QualitySensor.Address) != null;

                if (rdbUseExising.Checked)
                {
                    // In existing mode a separate fresh sensor is still created so the "define
                    // new" option has something to edit.
                    NewSensor = ProsoftWorkspaceContext.Current.DoipTableManager.CreateSensor(VentilationEngine.Address.CentralUnit,
                        Sensors.AIR_QUALITY_INDICATOR);

                    // Setting the selection raises cmbSensors_SelectedValueChanged, which fills
                    // the summary. If no listed sensor matches the address, the selection is null
                    // and the summary panel stays hidden.
                    cmbSensors.SelectedItem = cmbSensors.Items.OfType<CmbObjectT<TTSensor>>().FirstOrDefault(x => x.DataObject.Address.Equals(QualitySensor.Address));
                }
                else
                {
                    NewSensor = QualitySensor;
                }

                // Guarantees one of the two radio buttons ends up checked, which triggers the
                // matching layout handler.
                if (!rdbUseExising.Checked && !rdbDefinalNew.Checked) rdbDefinalNew.Checked = true;
            }

            // The control edits a clone, so NewSensor itself is left unchanged by edits on the
            // screen.
            healthSensorControl1.HealthSensor = (TTSensor)NewSensor.Clone();

            // The view is seeded with the engine's current values. The callback writes edited
            // values straight back into the engine, and it reads motion detectors 0 to 2, so the
            // engine must have at least three.
            healthSensorControl1.VentilationEngineOptionsView = new VentilationEngineOptionsView(
                VentilationEngine.Address,
                VentilationEngine.IsMaximumHealth,
                VentilationEngine.MotionDetectors[0].Delay,
                VentilationEngine.MotionDetectors[1].Delay,
                VentilationEngine.MotionDetectors[2].Delay,
                VentilationEngine.MaximumFanSpeedDuringSpeed,
                VentilationEngine.MimumOnTime,
                x =>
                {
                    VentilationEngine.IsMaximumHealth = x.IsMaximumHealthChecked;
                    VentilationEngine.MotionDetectors[0].Delay = x.DelayLow;
                    VentilationEngine.MotionDetectors[1].Delay = x.DelayMedium;
                    VentilationEngine.MotionDetectors[2].Delay = x.DelayHigh;
                    VentilationEngine.MaximumFanSpeedDuringSpeed = x.FanSpeed;
                    VentilationEngine.MimumOnTime = x.MimumOnTime;
                }
            );

            fncSelector1.ParentDevice = VentilationEngine;
            fncSelector1.setFncSet(VentilationEngine.Output, -1, false, false);

            // An up/down output disables the selector; otherwise the selector is given the parent
            // option and enabled.
            if (VentilationEngine.Output.mFnc == (int)Functions.F_MYFUNC_UP_DOWN)
            {
                fncSelector1.Enabled = false;
            }
            else
            {
                fncSelector1.setParentOpt((int)Store_Address.F_STORE_MODULE_SHUTTERS_LOUVRE);
                fncSelector1.Enabled = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            NewDevice = VentilationEngine;
            // The selector's function set replaces the engine's output before any check that reads
            // Output.mFnc.
            VentilationEngine.Output = fncSelector1.GetTTFncSet();
            VentilationEngine.Output.NbtType = "a";
            if (rdbDefinalNew.Checked)
            {
                // The edited copy from the health control takes the engine's name and is stored in
                // the sensor table under its hash code.
                healthSensorControl1.HealthSensor.Name = VentilationEngine.Name;
                ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Sensors[healthSensorControl1.HealthSensor.GetHashCode()] = healthSensorControl1.HealthSensor;
            }
            if (VentilationEngine.Output.mFnc == (int)Functions.F_MYFUNC_UP_DOWN)
            {
                // For an up/down output, the device behind the output is renamed to match the
                // engine.
                ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDevice<TTDevice>(VentilationEngine.Output.GetSourceAdres(), false).Name = VentilationEngine.Name;
            }

            ProsoftWorkspaceContext.Current.DoipTableManager.AddVentilationEngine(VentilationEngine);

            if (VentilationEngine.AirQualitySensor.HasDevice() &&
                !VentilationEngine.AirQualitySensor.GetSourceAdres().Equals(QualitySensor.Address) &&
                ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetOwnerInterface<Interface>(VentilationEngine.AirQualitySensor.GetSourceAdres()) == null)
            {
                ProsoftWorkspaceContext.Current.DoipTableManager.RemoveSensor(VentilationEngine.AirQualitySensor.GetSourceAdres());
            }

            VentilationEngine.AirQualitySensor.SetSourceAddress(QualitySensor.Address);

            DialogResult = DialogResult.OK;

            // Marks the main form's data as unsaved; skipped when there is no parent.
            _parent?.FrmMain.SetSaved(false);

            Close();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Without a selected sensor there is nothing to edit.
            if (cmbSensors.SelectedItem == null) return;

            var item = cmbSensors.SelectedItem as CmbObjectT<TTSensor>;

            FunctionSelectorButtonHandler.TryHandle_Edit_Press(
                ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable,
                _parent,
                item.DataObject.Address.mFnc,
                item.DataObject.Address.mNr,
                item.DataObject.Address.CentralUnit);
        }

        /// <summary>
        /// Row 1 holds the existing-sensor panel and row 2 the health sensor control; both are
        /// percent rows, so giving one 100 and the other 0 shows only the first.
        /// </summary>
        private void RdbUseExising_CheckedChanged(object sender, EventArgs e)
        {
            tblSensors.RowStyles[2].Height = 0;
            tblSensors.RowStyles[1].Height = 100;

            lblSelectMultiSensor.Visible = true;
            cmbSensors.Visible = true;
            btnEdit.Visible = true;
        }

        private void rdbDefinalNew_CheckedChanged(object sender, EventArgs e)
        {
            tblSensors.RowStyles[1].Height = 0;
            tblSensors.RowStyles[2].Height = 100;

            // Switching to "define new" makes the new sensor the one saved on OK and drops any
            // combo selection.
            QualitySensor = NewSensor;

            lblSelectMultiSensor.Visible = false;
            cmbSensors.Visible = false;
            btnEdit.Visible = false;

            cmbSensors.SelectedItem = null;
            pnlSuccessBorder.Visible = false;
        }

        private void cmbSensors_SelectedValueChanged(object sender, EventArgs e)
        {
            // The summary panel is shown only while a sensor is selected; a selection replaces
            // QualitySensor and refreshes the summary.
            pnlSuccessBorder.Visible = cmbSensors.SelectedItem != null;

            if (cmbSensors.SelectedItem == null) return;

            QualitySensor = ((CmbObjectT<TTSensor>)cmbSensors.SelectedItem).DataObject;

            FillSensorSummery();
        }
    }
}
