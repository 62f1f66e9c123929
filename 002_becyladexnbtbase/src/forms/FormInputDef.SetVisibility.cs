/*
 * Sets which parts of the input definition form are shown for the current interface and sensor,
 * and fills a few displays from them. Overloads with fewer flags forward to the full versions of
 * SetInputPropertiesPanelsVisibility, SetIpAddressVisibility and SetInterfaceOptionsVisibility.
 * These assign most of their controls on each call, so for those controls a later call overrides
 * an earlier one. GetLightSensor, SetCompensation and SetPicture read InputInterface or
 * CurrentSensor, so those must be set before they run.
 */
using be.cyladex.nbtfile.doip;
namespace be.cyladex.nbtbase.forms
{
    using be.cyladex.nbtbase.Extensions;
    using be.cyladex.nbtfile.doip.interfaces;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public partial class FormInputDef
    {
        TTSensor GetLightSensor()
        {
            // DALI finds its light sensor at interface index 1, and the LUNOS_DALI and
            // SINGLE_DALI_v2 kinds at index 0; other kinds have none. The index is turned into a
            // sensor number, and a number not present in Sensors also returns null.
            int light_sens = 0;

            if (InputInterface.Kind == constants.Interfaces.DALI)
            {
                light_sens = InputInterface.GetSensNumberForIndex(1);
            }
            else if (InputInterface.Kind == constants.Interfaces.LUNOS_DALI || InputInterface.Kind == constants.Interfaces.SINGLE_DALI_v2)
            {
                light_sens = InputInterface.GetSensNumberForIndex(0);               
            }
            else
            { return null; }

            if (InputInterface.Sensors.ContainsKey(light_sens))
            {
                return InputInterface.Sensors[light_sens];
            }
            else
            { return null; }
        }

        void SetPanelDaikinVisibility(bool visible)
        {            
            pnlDaikin.Visible = visible;
            picInterface.Visible = !visible;

            // By default column 1 collapses and column 0 sizes to its content; a visible Daikin
            // panel swaps them. The collapsed column is made absolute with width 0.
            var hideControlStyle = tlpMainContent.ColumnStyles[1];
            var showControlStyle = tlpMainContent.ColumnStyles[0];

            if (visible)
            {
                hideControlStyle = tlpMainContent.ColumnStyles[0];
                showControlStyle = tlpMainContent.ColumnStyles[1];
            }

            showControlStyle.SizeType = SizeType.AutoSize;
            hideControlStyle.SizeType = SizeType.Absolute;
            hideControlStyle.Width = 0;
        }

        void SetInputPropertiesPanelsVisibility()
        {
            if (InputInterface is ModBusInterface modbusInterface)
            {
                // CP and charging point ModBus interfaces show only the CP panel, whatever the
                // current sensor.
                if (modbusInterface.TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.CP
                    || modbusInterface.TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.ModBusChargingPoint)
                {
                    SetInputPropertiesPanelsVisibility(false, false, false, false, false, false, false, true);
                    return;
                }
            }

            // Without a sensor, the function and input description panels show; with one, only the
            // sensor definition panel shows. FillTabsFunctions also sets pnlFunctions, so
            // whichever of the two runs later decides it.
            if (CurrentSensor == null)
            {
                SetInputPropertiesPanelsVisibility(true, true, false, false, false, false, false, false);
            }
            else
            {
                SetInputPropertiesPanelsVisibility(false, false, true, false, false, false, false, false);
            }
        }

        void SetInputPropertiesPanelsVisibility(bool function, bool sensor, bool preset)
        {
            // The arguments shift: sensor goes to the sensor position and preset to preset, while
            // the input description panel stays hidden.
            SetInputPropertiesPanelsVisibility(function, false, sensor, preset, false, false, false, false);
        }

        void SetInputPropertiesPanelsVisibility(bool function, bool input = false, bool sensor = false, bool preset = false, bool albenor = false, bool audio = false, bool systemnr = false, bool cp = false)
        {
            pnlFunctions.Visible = function;
            pnlInputDescription.Visible = input;
            pnlSensorDefinition.Visible = sensor;
            pnlPresets.Visible = preset;
            pnlEditInAlbeNor.Visible = albenor;
            pnlAudioZone.Visible = audio;
            pnlSystemNumber.Visible = systemnr;
            pnlCP.Visible = cp;

            // The node label and box are hidden for a CP panel outside the TDSCP input type, and
            // nothing here shows them again.
            if(cp && mInputType != constants.DefForm.TDSCP)
            {
                lblNode.Visible = false;
                txtNode.Visible = false;
            }
        }

        void SetIpAddressVisibility(bool ipVisible, bool portVisible = false)
        {
            // Bus address controls are shown exactly when the IP controls are hidden.
            SetIpAddressVisibility(ipVisible, portVisible, !ipVisible);
        }

        void SetIpAddressVisibility(bool ipVisible, bool portVisible, bool busVisible)
        {
            lblIpAdres.Visible = ipVisible;
            txbIpAdres.Visible = ipVisible;

            // The port cannot be shown without the IP address.
            if (!ipVisible) portVisible = false;
            lblPortNr.Visible = portVisible;
            txbPortNr.Visible = portVisible;

            txbAdress.Visible = busVisible;
            lblAdress.Visible = busVisible;
            cmbBusNr.Visible = busVisible;
        }

        void SetInterfaceOptionsVisibility(bool IR_Related)
        {
            // IR-related interfaces show the three zone selectors, IR enable and beep on IR
            // together. The address count, ModBus, HVAC type and charging point controls are
            // hidden.
            SetInterfaceOptionsVisibility(IR_Related, IR_Related, IR_Related, false, false, false, false);
        }

        void SetInterfaceOptionsVisibility(bool AudSensRGB, bool EnableIR, bool BeepOnIR = false, bool AdresCount = false, bool modbus = false, bool ircookiehvac = false, bool chargingPoint = false)
        {
            cmbAudioZone.Visible = AudSensRGB;
            cmbSensorZone.Visible = AudSensRGB;
            cmbRgbZone.Visible = AudSensRGB;
            lblAudioZone.Visible = AudSensRGB;
            lblSensorZone.Visible = AudSensRGB;
            lblRgbZone.Visible = AudSensRGB;

            lblAantalAdr.Visible = AdresCount;
            cmbAantalAdr.Visible = AdresCount;

            chbBeepOnIR.Visible = BeepOnIR;
            chbIREnable.Visible = EnableIR;

            lblModbusSlaveType.Visible = modbus;
            cmbModbusSlave.Visible = modbus;

            lblHvacType.Visible = ircookiehvac;
            txbHvacType.Visible = ircookiehvac;

            // The charging point flag covers both the CP type and the ModBus id controls.
            lblCPType.Visible = chargingPoint;
            lblCPTypeValue.Visible = chargingPoint;

            lblModbusId.Visible = chargingPoint;
            txbModbusId.Visible = chargingPoint;

            // Hard cast to IR_Cookie_HVAC whenever ircookiehvac is true. The edit button starts
            // hidden (FormInputDef.resx) and is only ever switched on here, never off.
            if (ircookiehvac && !((IR_Cookie_HVAC)InputInterface).Cyladex)
            {
                btnEditHVACDevice.Visible = true;
            }
        }

        void SetCompensation()
        {
            // The up-down items are built from the sensor first; GetNearestValue then picks among
            // their DudObject items using the sensor's Compensation.
            CurrentSensor.InitCompensationPresetUpDownControl(udCompensation);

            udCompensation.SelectedItem = udCompensation.Items
                .OfType<be.cyladex.nbtbase.classes.DudObject>()
                .GetNearestValue(CurrentSensor.Compensation);
        }

        void SetPicture()
        {
            // TempDisplaySense takes a fixed resource image; every other kind asks the interface
            // for its image from the same resource manager.
            if (InputInterface.Kind == constants.Interfaces.TempDisplaySense)
            {
                picInterface.Image = (Image)RsmPic.GetObject("TDS12500");
            }
            else
            {
                picInterface.Image = InputInterface.GetImage(RsmPic);
            }
        }
    }
}
