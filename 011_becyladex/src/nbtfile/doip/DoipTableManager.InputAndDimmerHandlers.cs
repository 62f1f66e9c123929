/*
 * Keeps the device table consistent when input interfaces, door access controls and tunable-white
 * dimmers change, by reacting to collection and property change events. Interface changes add or
 * remove ventilation engines with their air quality sensors, name ceiling-sensor start-light
 * dimmers, copy fan-coil heating and cooling flags onto sensors, and for doors keep user-group
 * permission rules in step. Door handling chains three levels of subscription: the interface list
 * hooks each door's access-control list, which hooks each access control's item list, whose
 * changes add, retype or drop rules. Dimmer handlers re-run the curve synchronisation whenever the
 * tunable-white set or a dimmer's daylight-curve default changes. A few small helpers wire motor
 * limit switches, raise the preview event, drop a pending device and test for tunable-white
 * matches.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtfile.classes;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.nbtfile.interfaces;
using Constants = be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtfile.doip
{
    public partial class DoipTableManager : IDoipTableManager, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Turns the buttons set as a motor's limit switches into bistable inputs that send the
        /// LimitSwitch action to the motor. The hundred switch carries level 255 and the zero
        /// switch level 0, so the motor can tell the two ends apart. A switch with no device, or
        /// whose source address does not resolve to a TTButton, is left untouched.
        /// </summary>
        private void AddLimitSwithFromDigitalInput(TTMotorBase motor)
        {
            if (motor.LimitSwitchHundred.HasDevice())
            {
                var _digitalInput = DoipTable.GetDevice<TTButton>(motor.LimitSwitchHundred.GetSourceAdres());
                if (_digitalInput != null)
                {
                    _digitalInput.SetSFncSet(new TTFncSet(motor.Address, Constants.Actions.LimitSwitch, 255, 0));
                    _digitalInput.IsBistable = true;
                }
            }

            if (motor.LimitSwitchZero.HasDevice())
            {
                var _digitalInput = DoipTable.GetDevice<TTButton>(motor.LimitSwitchZero.GetSourceAdres());
                if (_digitalInput != null)
                {
                    _digitalInput.SetSFncSet(new TTFncSet(motor.Address, Constants.Actions.LimitSwitch, 0, 0));
                    _digitalInput.IsBistable = true;
                }
            }
        }

        /// <summary>
        /// Handles Replace, Add and Remove on the interface collection, whose items are
        /// Tuple&lt;int, InputInterface&gt;; other actions do nothing, and items of another type
        /// are skipped.
        /// </summary>
        private void Iinterfaces_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Replace)
            {
                for (int i = 0; i < e.NewItems.Count; i++)
                {
                    if (e.NewItems[i] is Tuple<int, InputInterface>)
                    {
                        var modbus = ((Tuple<int, InputInterface>)e.NewItems[i]).Item2 as interfaces.ModBusInterface;

                        if (modbus != null)
                        {
                            // OldItems[i] is assumed to be the entry that NewItems[i] replaced;
                            // an entry that was no Modbus interface has no ventilation to take out.
                            var oldVal = (e.OldItems[i] as Tuple<int, InputInterface>).Item2 as interfaces.ModBusInterface;
                            // Ventilation entries present in the old Modbus interface but absent
                            // from the new one, matched by address. Example: old {A, B} and new
                            // {B, C} give removed {A}, while the loop below adds an engine only
                            // for C, because B already has one.
                            var removed = (oldVal?.mVentilation.Values ?? new TTVentilation[0]).Where(v => !modbus.mVentilation.Values.Any(n => n.Address.Equals(v.Address)));
                            foreach (var vent in removed)
                            {
                                // An engine belongs to a ventilation entry when its output's
                                // source address equals the entry's address; the engine table is
                                // keyed by the engine's hash code, and its air quality sensor goes
                                // with it.
                                var toRemove = DoipTable.VentilationEngines.Values.FirstOrDefault(x => x.Output.GetSourceAdres().Equals(vent.Address));
                                if (toRemove != null)
                                {
                                    DoipTable.VentilationEngines.Remove(toRemove.GetHashCode());
                                    RemoveVentilationEngineAirQualitySensor(toRemove);
                                }
                            }

                            var newVal = modbus;
                            // FirstOrDefault on the dictionary yields a default pair whose Value
                            // is null, so only entries with no engine on their address get one;
                            // this keeps a replace from creating duplicates.
                            foreach (var vent in newVal.mVentilation.Values.Where(v => DoipTable.VentilationEngines.FirstOrDefault(x => x.Value.Output.GetSourceAdres().Equals(v.Address)).Value == null))
                            {
                                // New engines are set up as toggles with level 0xFC and a one-byte
                                // opposite level of zero.
                                var ventEngine = CreateVentilationEngine(modbus.BusAddress.CentralUnit);
                                ventEngine.Name = vent.Name;
                                ventEngine.Output.SetSourceAddress(vent.Address);
                                ventEngine.Output.Act = Constants.Actions.Toogl;
                                ventEngine.Output.Lvl = 0xFC;
                                ventEngine.Output.OppositLvl = new byte[1];

                                // An air quality sensor of the Limited kind is created and linked
                                // only when the new engine has none; the lookup below needs the
                                // engine to have a sensor in the Sensors table, keyed by the hash
                                // of the sensor's source address.
                                if (!ventEngine.AirQualitySensor.HasDevice())
                                {
                                    var sensor = CreateSensor(ventEngine.Centrale, Constants.Sensors.Limited);
                                    AddSensor(sensor);
                                    ventEngine.AirQualitySensor.SetSourceAddress(sensor.Address);
                                }
                                DoipTable.Sensors[ventEngine.AirQualitySensor.GetSourceAdres().GetHashCode()].Name = vent.Name;
                                AddVentilationEngine(ventEngine);
                            }
                        }
                    }

                    // Ceiling-sensor interfaces get their start-light dimmer renamed to the
                    // interface's default name with icon 2. An item that fails the cast ends this
                    // item's iteration, so the HVAC pass below is skipped for it.
                    if (e.NewItems[i] is Tuple<int, InputInterface> && ((Tuple<int, InputInterface>)e.NewItems[i]).Item2.GetKind() == (int)Constants.Interfaces.CEILING_SENSOR)
                    {
                        var ceIf = ((Tuple<int, InputInterface>)e.NewItems[i]).Item2 as interfaces.CEILING_SENSOR_Interface;
                        if (ceIf == null) continue;

                        var dimmer = ceIf.GetStartLightDimmer();
                        dimmer.Name = ceIf.DefStarLightName();
                        dimmer.Icon = 2;
                    }

                    // Copies the heating and cooling permission flags from a fan coil onto each
                    // TTSensor whose output points at an HVAC function. When the heating fan coil
                    // is not found, the loop moves to the next sensor, and that sensor's cooling
                    // flag is left as it was.
                    var newItem = e.NewItems[i] as Tuple<int, InputInterface>;
                    if (newItem != null)
                    {
                        foreach (var sensor in newItem.Item2.Sensors.Values.OfType<TTSensor>())
                        {
                            if (sensor.HeatingOutput1.HasDevice())
                            {
                                if (sensor.HeatingOutput1.mFnc == (byte)Constants.Functions.HVAC)
                                {
                                    var fanCoil = DoipTable.GetDevice<TTFanCoil>(sensor.HeatingOutput1.GetSourceAdres());
                                    if (fanCoil == null) continue;

                                    sensor.AllowHeating = fanCoil.mAllowHeating;
                                }
                            }
                            if (sensor.CoolingOutput1.HasDevice())
                            {
                                if (sensor.CoolingOutput1.mFnc == (byte)Constants.Functions.HVAC)
                                {
                                    var fanCoil = DoipTable.GetDevice<TTFanCoil>(sensor.CoolingOutput1.GetSourceAdres());
                                    if (fanCoil != null)
                                        sensor.AllowCooling = fanCoil.mAllowCooling;
                                }
                            }
                        }
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // Unlike Replace, Add creates an engine for every ventilation entry without
                // looking for an existing one, and only for interfaces of the VENTILATION type.
                for (int i = 0; i < e.NewItems.Count; i++)
                {
                    if (e.NewItems[i] is Tuple<int, InputInterface>)
                    {
                        var newItem = ((Tuple<int, InputInterface>)e.NewItems[i]).Item2;
                        if (newItem is interfaces.CEILING_SENSOR_Interface)
                        {
                            var ceIf = newItem as interfaces.CEILING_SENSOR_Interface;
                            if (ceIf == null) continue;

                            var dimmer = ceIf.GetStartLightDimmer();
                            dimmer.Name = ceIf.DefStarLightName();
                            dimmer.Icon = 2;

                        }
                        if (newItem is interfaces.ModBusInterface)
                        {
                            var modbus = newItem as interfaces.ModBusInterface;
                            if (modbus.TypeOfModbusInterface == interfaces.ModBusInterface.ModBusInterfaceType.VENTILATION)
                            {
                                foreach (var vent in modbus.mVentilation)
                                {
                                    var ventEngine = CreateVentilationEngine(modbus.BusAddress.CentralUnit);
                                    ventEngine.Name = vent.Value.Name;
                                    ventEngine.Output.SetSourceAddress(vent.Value.Address);
                                    ventEngine.Output.Act = Constants.Actions.Toogl;
                                    ventEngine.Output.Lvl = 0xFC;
                                    ventEngine.Output.OppositLvl = new byte[1];

                                    if (!ventEngine.AirQualitySensor.HasDevice())
                                    {
                                        var sensor = CreateSensor(ventEngine.Centrale, Constants.Sensors.Limited);
                                        AddSensor(sensor);
                                        ventEngine.AirQualitySensor.SetSourceAddress(sensor.Address);
                                    }
                                    DoipTable.Sensors[ventEngine.AirQualitySensor.GetSourceAdres().GetHashCode()].Name = vent.Value.Name;
                                    AddVentilationEngine(ventEngine);
                                }
                            }
                        }
                        // The audio zone count is taken from the zone list only when the list is
                        // non-empty, so an interface added with no zones keeps its previous count.
                        if (e.NewItems[i] is Tuple<int, InputInterface> && ((Tuple<int, InputInterface>)e.NewItems[i]).Item2 is nbtbase.doip.interfaces.audio.AlbeNorInterface)
                        {
                            var albenor = (nbtbase.doip.interfaces.audio.AlbeNorInterface)((Tuple<int, InputInterface>)e.NewItems[i]).Item2;
                            if (albenor.mAudZones.Count > 0)
                            {
                                albenor.AudZoneCount = albenor.mAudZones.Count;
                            }
                        }
                    }
                    // The door check stands outside the type test above and repeats it.
                    if (e.NewItems[i] is Tuple<int, InputInterface> && ((Tuple<int, InputInterface>)e.NewItems[i]).Item2.GetTDS() == 12142) //Door
                    {
                        var door = ((Tuple<int, InputInterface>)e.NewItems[i]).Item2;

                        // Every group that lacks access to all components gets a Denied rule for
                        // each of the door's access controls. Example: two such groups and three
                        // access controls give six rules. The indexer overwrites a rule whose hash
                        // key already exists instead of adding a second one.
                        var groups = this.DoipTable.UserTable.Groups.Values.Where(x => !x.HasAccessToAllComponents);
                        foreach (var grp in groups)
                        {
                            foreach (var accessControl in door.mAccesssControls.Values)
                            {
                                var ruler = new users.PermissionRule(grp.Address, users.PermissionRule.Type.Denied, accessControl.Address);
                                DoipTable.PermmissionsTable.PermissionRules[ruler.GetHashCode()] = ruler;
                            }
                        }


                        // Hooks the door's access-control list, then calls the handler with a
                        // Reset so that access controls already on the door also have their item
                        // lists hooked.
                        door.mAccesssControls.CollectionChanged += AccesssControls_CollectionChanged;
                        AccesssControls_CollectionChanged(door.mAccesssControls, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                    }

                    var tup = e.NewItems[i] as Tuple<int, InputInterface>;
                    if (tup != null)
                    {
                        foreach (var sensor in tup.Item2.Sensors.Values.OfType<TTSensor>())
                        {
                            if (sensor.HeatingOutput1.HasDevice())
                            {
                                if (sensor.HeatingOutput1.mFnc == (byte)Constants.Functions.HVAC)
                                {
                                    var fanCoil = DoipTable.GetDevice<TTFanCoil>(sensor.HeatingOutput1.GetSourceAdres());
                                    if (fanCoil == null) continue;

                                    sensor.AllowHeating = fanCoil.mAllowHeating;
                                }
                            }
                            if (sensor.CoolingOutput1.HasDevice())
                            {
                                if (sensor.CoolingOutput1.mFnc == (byte)Constants.Functions.HVAC)
                                {
                                    var fanCoil = DoipTable.GetDevice<TTFanCoil>(sensor.CoolingOutput1.GetSourceAdres());
                                    if (fanCoil != null)
                                        sensor.AllowCooling = fanCoil.mAllowCooling;
                                }
                            }
                        }
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                // Removal drops the engine, and its air quality sensor, for every ventilation
                // entry of the removed interface, whatever kind of interface it is.
                for (int i = 0; i < e.OldItems.Count; i++)
                {
                    var oldItem = e.OldItems[i] as Tuple<int, InputInterface>;
                    if (oldItem != null)
                    {
                        foreach (var vent in oldItem.Item2.mVentilation.Values)
                        {
                            var toRemove = DoipTable.VentilationEngines.Values.FirstOrDefault(x => x.Output.GetSourceAdres().Equals(vent.Address));
                            if (toRemove != null)
                            {
                                DoipTable.VentilationEngines.Remove(toRemove.GetHashCode());
                                RemoveVentilationEngineAirQualitySensor(toRemove);
                            }
                        }

                        if (oldItem.Item2.GetTDS() == 12142) //Door
                        {
                            var letf = ((Tuple<int, InputInterface>)e.OldItems[i]).Item2;
                            // Rules are matched by component address against the door's access
                            // controls; ToList snapshots the matches so the rule table can be
                            // changed inside the loop.
                            var removedAccessControl = letf.mAccesssControls.Values.Select(x => x.Address).ToList();

                            foreach (var rule in DoipTable.PermmissionsTable.PermissionRules.Values.Where(x => removedAccessControl.Contains(x.ComponentAddress)).ToList())
                            {
                                DoipTable.PermmissionsTable.PermissionRules.Remove(rule.GetHashCode());
                            }



                            // Unhooks the access-control list so a removed door no longer changes
                            // permission rules.
                            letf.mAccesssControls.CollectionChanged -= AccesssControls_CollectionChanged;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps AccessItems_CollectionChanged hooked on each access control of a door; the list's
        /// items are Tuple&lt;int, TTAccessControl&gt;. Reset needs the sender to be the
        /// TTDeviceList itself, because it walks the list's current values.
        /// </summary>
        private void AccesssControls_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                var b = sender as TTDeviceList<int, TTAccessControl>;
                foreach (var accessControl in b.Values)
                {
                    // Removing the handler before adding it keeps one subscription per access
                    // control, even when Reset follows an earlier Add for the same control.
                    accessControl.AccessItems.CollectionChanged -= AccessItems_CollectionChanged;
                    accessControl.AccessItems.CollectionChanged += AccessItems_CollectionChanged;
                }
            }
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var accessControl in e.NewItems.OfType<Tuple<int, TTAccessControl>>().Select(x => x.Item2).ToList())
                {
                    accessControl.AccessItems.CollectionChanged -= AccessItems_CollectionChanged;
                    accessControl.AccessItems.CollectionChanged += AccessItems_CollectionChanged;
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (var accessControl in e.OldItems.OfType<Tuple<int, TTAccessControl>>().Select(x => x.Item2).ToList())
                {
                    accessControl.AccessItems.CollectionChanged -= AccessItems_CollectionChanged;
                }
            }
        }

        /// <summary>
        /// The item list's "GetAddress" tag supplies the owning access control's address, which is
        /// the component address in the permission rules for that control.
        /// </summary>
        private void AccessItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            var getAddFunc = (sender as ObservableCollectionWithTags<TTAccessControl.AccessItem>).Tags["GetAddress"] as Func<TTAdres>;
            var parent = getAddFunc();

            // Adding an access item removes the first rule for that user or group on this access
            // control, so a rule set up as Denied no longer applies. A key of 0 is taken to mean
            // no rule was found.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var accessItem in e.NewItems.OfType<TTAccessControl.AccessItem>().ToList())
                {
                    var rule = this.DoipTable.PermmissionsTable.PermissionRules.Where(x => x.Value.UserGroupId.Equals(accessItem.UserOrGroupId) && x.Value.ComponentAddress.Equals(parent)).Select(x => x.Key).FirstOrDefault();
                    if (rule != 0)
                    {
                        this.DoipTable.PermmissionsTable.PermissionRules.Remove(rule);
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                // Removing an access item denies that user or group on this access control again,
                // but only for groups whose behaviour passes the check below.
                foreach (var accessItem in e.OldItems.OfType<TTAccessControl.AccessItem>().ToList())
                {
                    var userOrGroup = DoipTable.GetUserOrGroup<users.UserGroupBase>(accessItem.UserOrGroupId);
                    // The condition holds for every behaviour except AllowAdminOnly and
                    // DenyAllExcept.
                    if (userOrGroup.AccessRuleBehavior == users.UserGroupBase.AccessRuleBehaviorType.AllowAllExcept || userOrGroup.AccessRuleBehavior != users.UserGroupBase.AccessRuleBehaviorType.AllowAdminOnly && userOrGroup.AccessRuleBehavior != users.UserGroupBase.AccessRuleBehaviorType.DenyAllExcept)
                    {
                        //look if there is a rule, if there is already an allow, change to denied
                        var rule = this.DoipTable.PermmissionsTable.PermissionRules.Where(x => x.Value.UserGroupId.Equals(accessItem.UserOrGroupId) && x.Value.ComponentAddress.Equals(parent)).FirstOrDefault();
                        // A default KeyValuePair has a null Value, so an existing rule is switched
                        // to Denied in place; otherwise a new Denied rule is added under its hash
                        // code.
                        if (rule.Value != null)
                        {
                            rule.Value.PermissionRuleType = users.PermissionRule.Type.Denied;
                        }
                        else
                        {
                            var ruler = new users.PermissionRule(accessItem.UserOrGroupId, users.PermissionRule.Type.Denied, parent);
                            this.DoipTable.PermmissionsTable.PermissionRules.Add(ruler.GetHashCode(), ruler);
                        }
                    }

                }
            }

        }

        /// <summary>
        /// Only a change of IsDefaultUsedForDayLightCurve triggers a resync; the curve references
        /// are redone before the minimum and maximum Kelvin values.
        /// </summary>
        private void DaliDimmer_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(TTCDimmerBase.IsDefaultUsedForDayLightCurve))
            {
                return;
            }

            ReSynchronizeReferencesForCurves();
            ReSynchronizeMinimumMaximumKelvinForCurves();
        }

        /// <summary>
        /// Routes broadcast property changes by name and sender type: preset names of an audio
        /// source and the UUID of a bus address each have their own sync, and anything else is
        /// ignored.
        /// </summary>
        private void DoipEventBroadCast_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "PresetNames" && sender is TTAudioSource)
            {
                SynchronizePresets(sender as TTAudioSource);
                return;
            }

            if (e.PropertyName == nameof(BusAdres.UUID) && sender is BusAdres)
            {
                SynchronizeUUID(sender as BusAdres);
                return;
            }
        }

        /// <summary>
        /// A change of the global variables re-applies the heating and cooling system type to the
        /// sensor zones.
        /// </summary>
        private void DoipTable_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(DoipTable.GlbVar))
            {
                SynchronizeHeatingCoolSytemTypeToSensorZones();
            }
        }

        /// <summary>
        /// Any change to the tunable-white collection first resyncs the Kelvin limits and curve
        /// references, then keeps DaliDimmer_PropertyChanged subscribed on the dimmers. Items are
        /// Tuple&lt;int, TTCDimmerBase&gt;.
        /// </summary>
        private void TcDimmers_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ReSynchronizeMinimumMaximumKelvinForCurves();
            ReSynchronizeReferencesForCurves();

            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var dimmer in e.NewItems.OfType<Tuple<int, TTCDimmerBase>>().Select(x => x.Item2).ToList())
                {
                    dimmer.PropertyChanged += DaliDimmer_PropertyChanged;
                }

                return;
            }
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (var dimmer in e.OldItems.OfType<Tuple<int, TTCDimmerBase>>().Select(x => x.Item2).ToList())
                {
                    dimmer.PropertyChanged -= DaliDimmer_PropertyChanged;
                }

                return;
            }
            // On Reset the handler is attached to every tunable white in the table; with no table
            // loaded there is nothing to hook.
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                if (DoipTable == null)
                {
                    return;
                }

                foreach (var dimmer in DoipTable.TunableWhites.Values)
                {
                    dimmer.PropertyChanged += DaliDimmer_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Raises PreviewPropertyChanged with the old and new values; when nothing is subscribed,
        /// the call does nothing.
        /// </summary>
        private void FirePreviewPropertyChanged(string property, object oldValue, object newValue)
        {
            PreviewPropertyChanged?.Invoke(this, new PreviewPropertyChangedEventArgs(property, oldValue, newValue));
        }

        /// <summary>
        /// Drops a pending device from the temporary functions table, which is keyed by the
        /// device's hash code.
        /// </summary>
        public void CancelNewDevice(TTDevice device)
        {
            DoipTable.TempFunctions.Remove(device.GetHashCode());
        }

        /// <summary>
        /// Returns true only when no tunable white has the same central unit, function and load as
        /// the function set; any match gives false.
        /// </summary>
        private bool IsTunableWhiteLinkedToCentralGroup(TTFncSet funcSet)
        {
            return !_doipTable.TunableWhites.Any(x => x.Value.Centrale == funcSet.Centrale && x.Value.Fnc == funcSet.mFnc && x.Value.Load == funcSet.Load);
        }
    }
}
