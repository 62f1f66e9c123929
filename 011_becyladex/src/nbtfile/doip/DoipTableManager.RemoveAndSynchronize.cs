/*
 * Removes device functions, groups and bus interfaces from the shared DOIP table and re-aligns
 * related data after a project load or an interface change. Most removals pass a cloned address
 * with CentralUnit set to 0 to RemoveDevice together with the table's dictionary for that device
 * kind. Fans, RGB dimmers and ventilation engines that belong to an interface throw instead of
 * being removed. The private synchronization helpers work on the same table through both DoipTable
 * and _doipTable. They fix daylight curve membership, kelvin bounds, dimmer curve types, default
 * heating and cooling types, DALI ballast flags and audio presets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.dalitable.dalitable;
using be.cyladex.nbtfile.devices;

namespace be.cyladex.nbtfile.doip
{
    public partial class DoipTableManager : IDoipTableManager
    {
        #region Function removal
         
        /// <summary>
        /// Removes a fan by its exact address. A fan that GetOwnerInterface links to an interface
        /// makes this throw, and the message names that interface's bus address.
        /// </summary>
        public TTFan RemoveFanFunction(TTAdres ventilation)
        {
            var parentInterface = DoipTable.GetOwnerInterface<Interface>(ventilation);
            if (parentInterface != null)
                throw new Exception("Ventilation has a parent interface " + parentInterface.Item2.BusAddress +
                                    ". Please remove the interface instead");
            return RemoveDevice(ventilation, DoipTable.VentFncs);
        }
        
        /// <summary>
        /// The address is cloned so the caller's instance keeps its CentralUnit. The clone has
        /// CentralUnit set to 0, so if-else functions are looked up with that field always zero.
        /// </summary>
        public TTIfElseFnc RemoveIfThenElseFunction(TTAdres ifThenElseFunction)
        {
            var key = (TTAdres) ifThenElseFunction.Clone();
            key.CentralUnit = 0;

            return RemoveDevice(key, DoipTable.IfElseFncs);
        }

        /// <summary>
        /// The address is used as given, so CentralUnit is not reset to 0 here.
        /// </summary>
        public TTMotorFnc RemoveMotorFunction(TTAdres motorFunction)
        {
            return RemoveDevice(motorFunction, DoipTable.MotorFncs);
        }

        /// <summary>
        ///     This function is a combination of remove BasicTcDimmer and TcTempFunction
        /// </summary>
        /// <param name="basicTcDimmer"></param>
        /// <returns></returns>
        public TTCDimmerBase RemoveTunableWhite(TTAdres basicTcDimmer)
        {
            // When the address is not in TunableWhites, TempFunctions is tried as a fallback.
            // The device removed from either table is returned, null when neither holds it.
            var removed = RemoveDevice(basicTcDimmer, DoipTable.TunableWhites);
            // The TempFunctions table is tried only when TunableWhites gave no device.
            if (removed == null)
            {
                //Bugfix. In earlier version, the temptable was used in the dynamic interface,
                //but this was a bug, dynamic interface should use tcTable according to the enoceanNetwork
                var tempFunction = RemoveDevice(basicTcDimmer, DoipTable.TempFunctions);
                // The detour through object lets the compiler accept the cast whatever type
                // TempFunctions holds. If the stored object is not a TTCDimmerBase, the cast
                // throws at run time.
                if (tempFunction != null) return (TTCDimmerBase) (object) tempFunction;
            }

            return removed;
        }

        /// <summary>
        /// Motor groups are looked up with a clone of the address whose CentralUnit is 0.
        /// </summary>
        public TTMotorGroup RemoveMotorGroup(TTAdres motorGroup)
        {
            var key = (TTAdres) motorGroup.Clone();
            key.CentralUnit = 0;
            return RemoveDevice(key, DoipTable.MotorGroups);
        }

        /// <summary>
        /// Same key rule as the other groups: a cloned address with CentralUnit 0.
        /// </summary>
        public TTRgbDimmerGroup RemoveRgbGroup(TTAdres rgbGroup)
        {
            var key = (TTAdres) rgbGroup.Clone();
            key.CentralUnit = 0;
            return RemoveDevice(key, DoipTable.RgbGroups);
        }

        /// <summary>
        /// Tunable white groups use the cloned key with CentralUnit 0.
        /// </summary>
        public TTTCDimmerGroup RemoveTunableWhiteGroup(TTAdres twGroups)
        {
            var key = (TTAdres) twGroups.Clone();
            key.CentralUnit = 0;
            return RemoveDevice(key, DoipTable.TunableWhiteGroups);
        }
        
        /// <summary>
        /// An RGB dimmer owned by an interface cannot be removed on its own, so this throws
        /// instead. Otherwise the exact address is used, with no CentralUnit reset.
        /// </summary>
        public TTRGBDimmerBase RemoveRgbDimmer(TTAdres rgbDimmer)
        {
            var parentInterface = DoipTable.GetOwnerInterface<Interface>(rgbDimmer);
            if (parentInterface != null)
                throw new Exception("Rgb has a parent interface " + parentInterface.Item2.BusAddress +
                                    ". Please remove the interface instead");
            return RemoveDevice(rgbDimmer, DoipTable.Rgbs);
        }

        /// <summary>
        /// The owner check runs on the caller's full address, before the key is cloned and
        /// CentralUnit is zeroed.
        /// </summary>
        public TTVentilationEngine RemoveVentilationEngine(TTAdres ventilationEngine)
        {
            var parentInterface = DoipTable.GetOwnerInterface<Interface>(ventilationEngine);
            if (parentInterface != null)
                throw new Exception("Ventilation engine has a parent interface " + parentInterface.Item2.BusAddress +
                                    ". Please remove the interface instead");
            var key = (TTAdres) ventilationEngine.Clone();
            key.CentralUnit = 0;
            var ventilation = RemoveDevice(key, DoipTable.VentilationEngines);
            // When an engine is removed, its air quality sensor is also dropped from Sensors. A
            // null result skips this step.
            if (ventilation != null) RemoveVentilationEngineAirQualitySensor(ventilation);
            return ventilation;
        }

        private void RemoveVentilationEngineAirQualitySensor(TTVentilationEngine ventilationEngine)
        {
            // Sensors is keyed by the hash code of the sensor's source address, so that hash is
            // the key removed.
            var sensor = ventilationEngine.AirQualitySensor.GetSourceAdres();
            DoipTable.Sensors.Remove(sensor.GetHashCode());
        }

        /// <summary>
        /// Timed functions use the same lookup key: a clone with CentralUnit 0.
        /// </summary>
        public TTTimedFnc RemoveTimedFunction(TTAdres timedFnc)
        {
            var key = (TTAdres) timedFnc.Clone();
            key.CentralUnit = 0;
            return RemoveDevice(key, DoipTable.TimedFncs);
        }

        /// <summary>
        /// Transparent functions use a cloned key with CentralUnit 0 as well.
        /// </summary>
        public TTTransFnc RemoveTransparentFunction(TTAdres transFnc)
        {
            var key = (TTAdres) transFnc.Clone();
            key.CentralUnit = 0;
            return RemoveDevice(key, DoipTable.TransparentFncs);
        }


        /// <summary>
        ///     Astroclocks are global shared devices, therefore we can't remove using partial adress
        /// </summary>
        /// <returns></returns>
        public TTAstroClock RemoveAstroClock(TTAdres astroClock)
        {
            // RemoveDevice receives the full address, CentralUnit included.
            return RemoveDevice(astroClock, DoipTable.AstroClocks);
        }

        public OutputInterface RemoveOutputInterface(TTAdres adress)
        {
            // OutputInterfaces is keyed by hash code. An address with no entry returns null and
            // changes nothing.
            if (!DoipTable.OutputInterfaces.ContainsKey(adress.GetHashCode())) return null;
            var ttOutputInterface = DoipTable.OutputInterfaces[adress.GetHashCode()];
            DoipTable.OutputInterfaces.Remove(ttOutputInterface.GetHashCode());
            return ttOutputInterface;
        }

        public OutputInterface RemoveOutputInterface(BusAdres outputInterfaceAddress)
        {
            // This overload searches the values by BusAddress equality instead of by key and takes
            // the first match. It then removes the found interface under its own hash code.
            var ttOutputInterface =
                DoipTable.OutputInterfaces.Values.FirstOrDefault(x =>
                    x.BusAddress.Equals(outputInterfaceAddress));
            if (ttOutputInterface == null) return null;
            DoipTable.OutputInterfaces.Remove(ttOutputInterface.GetHashCode());
            return ttOutputInterface;
        }

        public InputInterface RemoveInputInterface(TTAdres adress)
        {
            // The entry is looked up under the address's hash code and removed under the stored
            // interface's hash code.
            if (!DoipTable.InputInterfaces.ContainsKey(adress.GetHashCode())) return null;
            var ttInputInterface = DoipTable.InputInterfaces[adress.GetHashCode()];
            DoipTable.InputInterfaces.Remove(ttInputInterface.GetHashCode());
            return ttInputInterface;
        }

        public InputInterface RemoveInputInterface(BusAdres inputInterfaceAddress)
        {
            // With a bus address, the bus address's own hash code is used for both the lookup and
            // the removal.
            if (!DoipTable.InputInterfaces.ContainsKey(inputInterfaceAddress.GetHashCode())) return null;
            var ttInputInterface = DoipTable.InputInterfaces[inputInterfaceAddress.GetHashCode()];
            DoipTable.InputInterfaces.Remove(inputInterfaceAddress.GetHashCode());
            return ttInputInterface;
        }

        #endregion

        public void ResynchronizeInterface(int autoBus, int autoBusAddress, int centralUnit)
        {
            // Picks the first output interface whose bus address matches all three values:
            // autobus, autobus address and central unit.
            var modifiedInterface =
                _doipTable.OutputInterfaces.Values.Where(oInterface => oInterface.BusAddress.Autobus == autoBus)
                    .Where(oInterface => oInterface.BusAddress.AutobusAddress == autoBusAddress)
                    .Where(oInterface => oInterface.BusAddress.CentralUnit == centralUnit)
                    .FirstOrDefault();

            // Only an interface whose GetKind returns 0xef is re-synchronized. Other kinds, or no
            // match, do nothing.
            if (modifiedInterface != null && modifiedInterface.GetKind() == 0xef) SynchronizeTds13621(modifiedInterface);
        }
        
        /// <summary>
        ///     This function is called after loading a project file
        ///     This function, will make sure that curveFunctions has the same content  in the DaylightCurve  and the TunableWhites
        /// </summary>
        private void ReSynchronizeReferencesForCurves()
        {
            // Each daylight curve is pruned and then filled, so its function sets match the
            // TTBasicTcDimmer entries in TunableWhites.
            foreach (var curve in _doipTable.DaylightCurves.Values)
            {
                // The lambdas in both loops below capture this local to reach the curve being
                // processed.
                var curveReference = curve;

                // Function sets whose TCID does not map to a TTBasicTcDimmer in TunableWhites are
                // dropped first, as are those whose TCID has no entry at all (a removed tunable
                // white).
                foreach (var toRemove in curve.GetAllFunctionSets().Where(tunableFncSet =>
                        { return !(_doipTable.TunableWhites.GetDeviceWithKey(tunableFncSet.TCID) is TTBasicTcDimmer); }).ToList())
                    curveReference.TunableWhiteFunctions.Remove(toRemove);

                // Then every TTBasicTcDimmer not yet referenced by this curve is added to it, so after
                // the loop each curve holds exactly the TTBasicTcDimmer functions.
                foreach (var basicTcDimmer in _doipTable.TunableWhites.Values.Where(cselv => cselv is TTBasicTcDimmer)
                             .Where(tcDimmer =>
                                 curveReference.GetAllFunctionSets().Where(a => a.TCID == tcDimmer.Fnc).Count() == 0)
                             .ToList())
                    AddTunableWhiteFunctionSetToDayLightCurve(
                        new TTFncSet(basicTcDimmer.Fnc, basicTcDimmer.Load, basicTcDimmer.Centrale), curveReference);
            }

            // With tunable whites but no curve at all, the overload without a curve argument is
            // used to attach each TTBasicTcDimmer.
            if (_doipTable.TunableWhites.Values.Any() && !_doipTable.DaylightCurves.Any())
                foreach (var basicTcDimmer in _doipTable.TunableWhites.Values.Where(cselv => cselv is TTBasicTcDimmer)
                             .ToList())
                    AddTunableWhiteFunctionSetToDayLightCurve(new TTFncSet(basicTcDimmer.Fnc, basicTcDimmer.Load,
                        basicTcDimmer.Centrale));
        }

        private void ReSynchronizeMinimumMaximumKelvinForCurves()
        {
            // Item1 of the tuple is the minimum kelvin and Item2 the maximum.
            var minMaxtuple = GetMinimumMaxiumKelvinForCurrentTunableWhiteFunctions();

            // With no minimum available, every coupled start and stop kelvin keeps its current
            // value.
            if (!minMaxtuple.Item1.HasValue) return;

            // Only configuration steps with at least one kelvin coupling flag are collected,
            // across all daylight curves.
            var sinusConfigItems = DoipTable.DaylightCurves.Values.SelectMany(curve => curve.ConfigurationItems)
                .Where(config =>
                    config.IsStartKelvinCoupledToMaximumKelvin || config.IsStartKelvinCoupledToMiniumKelvin ||
                    config.IsStopKelvinCoupledToMaximumKelvin || config.IsStopKelvinCoupledToMiniumKelvin);

            foreach (var configurationStep in sinusConfigItems)
            {
                // The maximum coupling is checked first, so a step flagged for both maximum and
                // minimum gets the maximum. For example, with min 2700 and max 6500, a step whose
                // start is coupled to the maximum and whose stop is coupled to the minimum ends up
                // as 6500 → 2700.
                if (configurationStep.IsStartKelvinCoupledToMaximumKelvin)
                    configurationStep.StartKelvin = minMaxtuple.Item2.Value;
                else if (configurationStep.IsStartKelvinCoupledToMiniumKelvin)
                    configurationStep.StartKelvin = minMaxtuple.Item1.Value;

                if (configurationStep.IsStopKelvinCoupledToMaximumKelvin)
                    configurationStep.StopKelvin = minMaxtuple.Item2.Value;
                else if (configurationStep.IsStopKelvinCoupledToMiniumKelvin)
                    configurationStep.StopKelvin = minMaxtuple.Item1.Value;
            }
        }

        private void SetCurveTypes()
        {
            // Flattens the dimmers of every output interface and keeps only TTPowerFetDimmer
            // entries that already have a CurveType.
            var ttFetDimmers = DoipTable.OutputInterfaces
                .SelectMany(outputInterface => outputInterface.Value.mDimmers,
                    (outputInterface, output) => new { outputInterface, output })
                .Select(a => new { a, fetDimmer = a.output.Value as TTPowerFetDimmer }).Where(a => a.fetDimmer != null)
                .Where(a => a.fetDimmer.CurveType != null).Select(a => a.fetDimmer);
            
            // ToList fixes the sequence before the loop below reassigns CurveType on its items.
            foreach (var ttFetDimmer in ttFetDimmers.ToList())
            {
                // The stored curve type is swapped for the instance the service returns for the
                // same Id. When the service returns null, the existing object stays.
                var curve = CurveTypeService.GetCurveType(ttFetDimmer.CurveType.Id);
                if (curve != null)
                {
                    _ = curve.Value;
                    _ = ttFetDimmer.CurveType.Value;
                    ttFetDimmer.CurveType = curve;
                }
            }
        }
        
        private void SetDefaultCoolHeatingMode()
        {
            // Only fields that are still null get filled, so values loaded from a project stay as
            // they are. The first two take the type marked IsDefault.
            if (_doipTable.GlbVar.verwarming == null)
                _doipTable.GlbVar.verwarming = HeatingSystemTypeService.GetHeatingSystemTypes().FirstOrDefault(x => x.IsDefault);

            if (_doipTable.GlbVar.koeling == null)
                _doipTable.GlbVar.koeling = CoolingSystemTypeService.GetCoolingSystemTypes().FirstOrDefault(x => x.IsDefault);

            // The hvac fields take the type with Id 99. If no type has that Id, the field stays
            // null.
            if (_doipTable.GlbVar.hvacCooling == null)
                _doipTable.GlbVar.hvacCooling = CoolingSystemTypeService.GetCoolingSystemTypes().FirstOrDefault(x => x.Id == 99);

            if (_doipTable.GlbVar.HvacHeating == null)
                _doipTable.GlbVar.HvacHeating = HeatingSystemTypeService.GetHeatingSystemTypes().FirstOrDefault(x => x.Id == 99);

            if (_doipTable.GlbVar.hvacVenting == null)
                _doipTable.GlbVar.hvacVenting = VentingSystemTypeService.GetVentingSystemTypes().FirstOrDefault(x => x.Id == 99);

            if (_doipTable.GlbVar.hvacDrying == null)
                _doipTable.GlbVar.hvacDrying = DryingSystemTypeService.GetDryingSystemTypes().FirstOrDefault(x => x.Id == 99);
        }

        private void SynchronizeTds13621(OutputInterface ttInterface)
        {
            // Runs when ResynchronizeInterface finds an interface of kind 0xef. It first sets the
            // interface's DALI table Versie to 2.
            ttInterface.mDaliTable.Versie = 2;

            // Collects every dimmer of this interface matched by a DALI RGB or tunable white
            // function. Only these may keep their support flags in the clean-up further down.
            var dimmerType8 = new List<TTDimmer>();
            foreach (var rgbFunction in _doipTable.Rgbs.Values.OfType<TTDaliRGBDimmer>())
            {
                // A dimmer matches when its Load, Centrale and Fnc equal those of the function's
                // DaliDimmer. The first such dimmer is used.
                var ttDimmer = ttInterface.mDimmers.Values.FirstOrDefault(x =>
                    x.Load == rgbFunction.DaliDimmer.Load && x.Centrale == rgbFunction.DaliDimmer.Centrale &&
                    x.Fnc == rgbFunction.DaliDimmer.mFnc);
                if (ttDimmer != null)
                {
                    // The function takes Room, Centrale and Icon from the matched dimmer, and the
                    // dimmer is flagged as supporting RGB.
                    rgbFunction.Room = ttDimmer.Room;
                    rgbFunction.Centrale = ttDimmer.Centrale;
                    rgbFunction.Icon = ttDimmer.Icon;
                    ttDimmer.SupportRgb = true;
                    dimmerType8.Add(ttDimmer);
                }
            }

            // The same matching and copying as above, but for DALI tunable white functions and the
            // SupportTunableWhite flag.
            foreach (var tcFunction in _doipTable.TunableWhites.Values.OfType<TTDaliTcDimmer>())
            {
                var ttDimmer = ttInterface.mDimmers.Values.FirstOrDefault(x =>
                    x.Load == tcFunction.DaliDimmer.Load && x.Centrale == tcFunction.DaliDimmer.Centrale &&
                    x.Fnc == tcFunction.DaliDimmer.mFnc);
                if (ttDimmer != null)
                {
                    tcFunction.Room = ttDimmer.Room;
                    tcFunction.Centrale = ttDimmer.Centrale;
                    tcFunction.Icon = ttDimmer.Icon;
                    ttDimmer.SupportTunableWhite = true;
                    dimmerType8.Add(ttDimmer);
                }
            }

            // When mProtocol is not 1, the method stops here. Flags set above are kept, and no
            // flag is cleared and no ballast type is written.
            if (ttInterface.mDaliTable.mProtocol != 1) return;
            // Dimmers that are still flagged but were matched by no function lose both flags. This
            // must happen before the ballast loop, or stale flags would yield type 8.
            foreach (var ttDimmer in ttInterface.mDimmers.Select(x => x.Value)
                         .Where(x => x.SupportRgb || x.SupportTunableWhite)
                         .Where(x => !dimmerType8.Any(y => y == x)))
            {
                ttDimmer.SupportTunableWhite = false;
                ttDimmer.SupportRgb = false;
            }

            foreach (var keyValuePair in ttInterface.mDimmers)
            {
                // Each dimmer key is mapped to its DALI table entry. Flagged dimmers get ballast
                // type 8 and all others get 0.
                var daliDimmer = ttInterface.mDaliTable.GetDaliDimmer(keyValuePair.Key);
                {
                    if (keyValuePair.Value.SupportRgb || keyValuePair.Value.SupportTunableWhite)
                    {
                        daliDimmer.BallastType = 8;
                    }
                    else
                    {
                        daliDimmer.BallastType = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Copies presets from changedAudioSource into toAudioSource slot by slot. Only the first
        /// min(length, length) slots are used: with 5 source slots and 3 target slots, slots 0 to 2
        /// are synchronized and the rest are left alone.
        /// </summary>
        private void SynchronizePresets(TTAudioSource changedAudioSource, TTAudioSource toAudioSource)
        {
            //Loop over every existing preset
            var minimumAmountOfItems = Math.Min(changedAudioSource.Presets.Length, toAudioSource.Presets.Length);
            // For each slot there are three cases. An empty target with a source preset gets a new
            // preset with Position, Name and Shuffle. An empty source empties the target. When
            // both hold a preset, fields are copied onto the existing target.
            for (var i = 0; i < minimumAmountOfItems; i++)
                if (toAudioSource.Presets[i] == null && changedAudioSource.Presets[i] != null)
                    toAudioSource.Presets[i] = new TTPreset(changedAudioSource.Presets[i].Position,
                        changedAudioSource.Presets[i].Name)
                        {Shuffle = changedAudioSource.Presets[i].Shuffle};
                else if (changedAudioSource.Presets[i] == null)
                    toAudioSource.Presets[i] = null;
                else if (changedAudioSource.Presets[i] != null)
                {
                    // Name, Title and Shuffle are overwritten in place. The target's Position is
                    // not touched.
                    toAudioSource.Presets[i].Name = changedAudioSource.Presets[i].Name;
                    toAudioSource.Presets[i].Title = changedAudioSource.Presets[i].Title;
                    toAudioSource.Presets[i].Shuffle = changedAudioSource.Presets[i].Shuffle;
                }
        }
    }
}
