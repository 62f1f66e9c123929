/*
 * Contract for building diagnostics GUI configuration results for one central unit. Besides the
 * DoipTable, the caller hands over each kind of object already split into its own int-keyed
 * dictionary. It also passes the user table, the product version, a device-naming callback and
 * tdsNumber.
 */
using System;
using System.Collections.Generic;
using be.cyladex.guitable.guitable;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.users;
using be.cyladex.nbtfile.devices;

namespace be.cyladex.NbtSerializers.Writer
{
    public interface IDiagnosticsConfigWriter : ILogProvider
    {
        /// <summary>
        /// The maps are bound by position, and several share a value type. For example, localmoods,
        /// timedLocalMoods and steps are all TTLocalMood maps, so passing two of them in swapped
        /// order still compiles, and callers must keep the exact order or use named arguments.
        /// getDisplayDeviceName leaves it to the caller to decide how each TTDevice is named in the
        /// output.
        /// </summary>
        IList<SerializedGuiConfigResult> GetConfig(DoipTable table, CentralUnit centralUnit, IDictionary<int, InputInterface> inputInterfaces, IDictionary<int, OutputInterface> outputInterfaces,
            IDictionary<int, TTVideoDoorPhone> videoPhones,
            IDictionary<int, TTSensor> sensors, IDictionary<int, TTAudioZone> audioZones,
            IDictionary<int, TTAudioSource> audioSources,
            IDictionary<int, TTMotorGroup> motorGroups, IDictionary<int, be.cyladex.nbtfile.doip.motors.TTMotorFnc> motorFncs,
            IDictionary<int, TTGeneralMood> Generalmoods, IDictionary<int, TTLocalMood> localmoods, IDictionary<int, TTLocalMood> timedLocalMoods,
            IDictionary<int, TTTimedFnc> timedFncs, IDictionary<int, TTIfElseFnc> ifElseFncs, IDictionary<int, TTProcesFnc> processfncs,
            IDictionary<int, TTCDimmerBase> tunableWhites, IDictionary<int, TTTCDimmerGroup> tunableWhiteGroups,
            IDictionary<int, TTRGBDimmerBase> rgbs, IDictionary<int, TTRgbDimmerGroup> rgbGroups, IDictionary<int, TTCLCFunction> constantLightControls,
            IDictionary<int, TTMotionDetector> motionDetectors, IDictionary<int, TTFlag> flags, IDictionary<int, TTLocalMood> steps,
            IDictionary<int, TTCondition> conditions, IDictionary<int, TTDaylightSinusCurveFunction> daylightCurves, IDictionary<int, TTAstroClock> astroClocks,
            IDictionary<int, TTFanFnc> fanFncs,
            IDictionary<int, TTCalculation> calculations, IDictionary<int, TTFan> fans, IDictionary<int, TTMessage> messages, IDictionary<int, TTAlarm> alarms,
            IDictionary<int, TTEmail> emails, IDictionary<int, TTFanCoil> fanCoilFncs, IDictionary<int, TTRegime> regimes, IDictionary<int, TTRegimeGroup> regimeGroups, IDictionary<int, TTClockTable> clockTables,
            IDictionary<int, TTDimGroup> dimgrps,
            IDictionary<int, DoipGuiTable> guiTable,
            UserTable userTable, IDictionary<int, TTCPConnector> cpConnectors, IDictionary<int, TTSolarPanelDevice> solarPanels, IDictionary<int, TTSmartBatteryDevice> smartBatteries, IDictionary<int, TTVentilation> ventilations, IDictionary<int, TTVentilationEngine> ventilationControllers,
            string productVersion,
            Func<TTDevice, string> getDisplayDeviceName, int tdsNumber);
    }
}
