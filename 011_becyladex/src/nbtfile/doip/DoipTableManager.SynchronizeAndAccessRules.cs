/*
 * Keeps the table's linked settings consistent and applies reader access rules. Radio presets are
 * copied from a changed audio source to the other TuneIn sources. UUIDs are copied between AV
 * input interfaces that share a serial type. Zone sensors set to use defaults take the table's
 * heating and cooling types, and a service subscription is added when it is missing. When DALI
 * dimmers disappear from an interface, their coupled TC and RGB functions are dropped. The methods
 * share DoipTable, and the preset sync also shares the _ignorePresetChangeEvents flag.
 */
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.users;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;

namespace be.cyladex.nbtfile.doip
{
    public partial class DoipTableManager : IDoipTableManager
    {
        #region Event methods

        /// <summary>
        /// Pushes the presets of the changed audio source onto every other TuneIn source, but only
        /// when the table's reference AV device has one of the listed brands.
        /// </summary>
        private void SynchronizePresets(TTAudioSource changedAudioSource)
        {

            if (DoipTable == null)
                return;

            // While a sync is running, the flag makes any nested call return at once, so syncing
            // one source cannot start a new sync from inside the loop.
            if (_ignorePresetChangeEvents)
                return;

            try
            {
                _ignorePresetChangeEvents = true;

                int key = changedAudioSource.GetHashCode();

                // Only the first match in the whole table counts: the first AlbeNor input whose IR
                // table has an output with at least one device. That output's first device becomes
                // the reference, and the later brand check looks at that device alone.
                var interfceDeviceOfAudioSource = DoipTable
                    .InputInterfaces
                    .Values
                    .OfType<InputInterface>()
                    .Select(input => new { input, avInput = input as AlbeNorInterface })
                    .Where(a => a.avInput != null)
                    .Where(a => a.avInput.IRtable != null)
                    .Where(a => a.avInput.IRtable.mOutputs != null)
                    .SelectMany(a => a.avInput.IRtable.mOutputs, (a, output) => new { a, output })
                    .Where(a => a.output.mDevices.Any())
                    .Select(a => new { a, device = a.output.mDevices[0] })
                    .Select(a => new { avInput = a.a.a.avInput, ReferenceDevice = a.device })
                    .FirstOrDefault();

                if (interfceDeviceOfAudioSource == null)
                    return;

                // The brand comparison is exact and case-sensitive, so a brand of "Sonos" would
                // stop the sync.
                if (interfceDeviceOfAudioSource.ReferenceDevice.mBrand != "SONOS" &&
                    interfceDeviceOfAudioSource.ReferenceDevice.mBrand != "DENON" &&
                    interfceDeviceOfAudioSource.ReferenceDevice.mBrand != "NUVO" &&
                    interfceDeviceOfAudioSource.ReferenceDevice.mBrand != "BOSE" &&
                    interfceDeviceOfAudioSource.ReferenceDevice.mBrand != "ARTSOUND" &&
                    interfceDeviceOfAudioSource.ReferenceDevice.mBrand != "CYLADEX")
                {
                    return;
                }

                // The other sources are found by comparing hash codes with the changed source.
                // ToList takes a snapshot, so the overload calls in the loop do not run this query
                // again.
                var presetAudioSources = DoipTable.GetFunctionList<TTAudioSource>(Functions.AudioSource)
                    .Select(x => x.Value)
                    .Where(x => x.AudioSourceType == TTAudioSource.TTAudioSourceType.TuneIn) // the radio-preset sources
                    .Where(x => x.GetHashCode() != changedAudioSource.GetHashCode())
                    .ToList();

                foreach (var presetAudioSource in presetAudioSources)
                {
                    SynchronizePresets(changedAudioSource, presetAudioSource);
                };

            }
            finally
            {
                // The flag is cleared in finally, so an early return or an exception inside the
                // try does not leave preset syncing switched off.
                _ignorePresetChangeEvents = false;
            }
        }


        /// <summary>
        /// Finds the AlbeNor interface at the given bus address and the serial type that copying is
        /// allowed for. It returns without change if there is no such interface or copying is not
        /// allowed.
        /// </summary>
        private void SynchronizeUUID(BusAdres busAdres)
        {
            if (DoipTable == null)
                return;

            AlbeNorInterface inputInterface = DoipTable.GetInterface<InputInterface>(busAdres) as AlbeNorInterface;
            if (inputInterface == null)
                return;

            SerialTypeAV inputInterfaceSerialType;
            if (!IsAllowedToCopyUuiToOtherInterfaces(inputInterface, out inputInterfaceSerialType))
            {
                return;
            }

            SynchronizeUUID(inputInterface, inputInterfaceSerialType);
        }


        /// <summary>
        /// Picks every other AlbeNor input that has a device on any IR output whose serial type,
        /// looked up in SerialLibrary by brand and type, matches the source's type. Each such input
        /// takes the source's UUID.
        /// </summary>
        private void SynchronizeUUID(AlbeNorInterface inputInterface, SerialTypeAV inputInterfaceSerialType)
        {
            var interfacesToSyncUuid = DoipTable
                .InputInterfaces
                .Values
                .OfType<InputInterface>()
                .Select(input => new { input, avInput = input as AlbeNorInterface })
                .Where(a => a.avInput != null)
                .Where(a => a.avInput != inputInterface)
                .Where(a => a.avInput.IRtable != null)
                .Where(a => a.avInput.IRtable.mOutputs != null)
                .SelectMany(a => a.avInput.IRtable.mOutputs, (a, output) => new { a, output })
                .SelectMany(a => a.output.mDevices, (a, device) => new { a, device })
                .Select(a => new { a, serialBrand = a.device.mBrand })
                .Select(a => new { a, mySerialTypeAV = SerialLibrary.mSerialBrands[a.a.device.mBrand].mTypes[a.a.device.mType] as SerialTypeAV })
                .Where(a => a.mySerialTypeAV == inputInterfaceSerialType)
                .Select(a => a.a.a.a.a.avInput);

            // An input appears once for each matching device. For example, if two of its devices
            // match, it copies the UUID twice.
            var interfacesToSyncUuidAsList = interfacesToSyncUuid.ToList();

            foreach (var myInput in interfacesToSyncUuidAsList)
            {
                myInput.CopyUUIDFromOtherInterface(inputInterface);
            }

        }


        /// <summary>
        /// A sensor can use the default for cooling, heating or both. Each flag is checked on its
        /// own, so a sensor flagged only for cooling keeps its own heating type.
        /// </summary>
        private void SynchronizeHeatingCoolSytemTypeToSensorZones()
        {
            var sensors = DoipTable.GetFunctionList<TTSensor>(Functions.Sensor);
            var zoneSensorsToUpdate = sensors
                .Where(x => x.Value.UseDeafultCoolingType || x.Value.UseDefaultHeatingType)
                .Select(x => x.Value);

            foreach (var zoneSensor in zoneSensorsToUpdate)
            {
                if (zoneSensor.UseDeafultCoolingType)
                    zoneSensor.CoolingSystemType = DoipTable.GlbVar.koeling;
                if (zoneSensor.UseDefaultHeatingType)
                    zoneSensor.HeatingSystemType = DoipTable.GlbVar.verwarming;
            }
        }


        /// <summary>
        /// Matching is by the subscription's name string, so repeated calls add the Bandwise entry
        /// only once.
        /// </summary>
        private void SynchronizeRequiredServiceSubscrpiptions()
        {
            if (!DoipTable.RequiredServiceSubScriptions.Any(x => x.Name == ServiceSubscriptions.Bandwise.ToString()))
                DoipTable.RequiredServiceSubScriptions.Add(new TTServiceSubScription(ServiceSubscriptions.Bandwise.ToString()));
        }


        /// <summary>
        /// Dimmers of the old interface whose address no longer stands on the new interface are
        /// treated as removed, and their coupled TC and RGB functions are dropped too.
        /// </summary>
        private void ValidateDali2DimmersAndCoupledFunctions(OutputInterface interfaceAfterChanges, OutputInterface interfaceBeforeChanges)
        {
            // A dimmer counts as removed only when no dimmer on the new interface has an equal
            // Address, and dictionary keys play no part. For example, if the old addresses are 3
            // and 5 and the new one is 5, only dimmer 3 is handled.
            var removedDaliDimmers = interfaceBeforeChanges
                .mDimmers
                .Select(x => x.Value)
                .Where(x => !interfaceAfterChanges.mDimmers.Values.Any(y => y.Address.Equals(x.Address)))
                .ToList();

            foreach (var dimmer in removedDaliDimmers)
            {
                RemoveDaliTcFunction(dimmer);
                RemoveDaliRgbFunction(dimmer);
            }
        }

        /// <summary>
        /// Applies access rules to the table. A rule with reader key 1 updates only the global
        /// items and stops there; a rule with reader key 0 removes the group's items; otherwise
        /// no-action rules delete items and the rest add or update them.
        /// </summary>
        public void 
            UpdateAccessRules(AccessRuleList accessRules)
        {

            // Only the first rule with reader key 1 is used, and when one exists every other rule
            // in the list is ignored.
            var allReadersGlobal = accessRules.FirstOrDefault(x => x.ReaderKey == 1);
            if (allReadersGlobal != null)
            {
                // The global item is found by group or user id and updated in place. A new item is
                // stored under its own hash code.
                var globalStoredItem =
                    DoipTable.GlobalAccessItems
                    .Select(x => x.Value)
                    .FirstOrDefault(x => x.UserOrGroupId == allReadersGlobal.GroupOrUserid);

                if (globalStoredItem != null)
                {
                    globalStoredItem.GroupFunction = allReadersGlobal.Function;
                    globalStoredItem.Condition = allReadersGlobal.Condition;
                }
                else
                {
                    var globalAccessItem = new TTAccessControl.AccessItem(allReadersGlobal.GroupOrUserid)
                    {
                        IsGlobalRule = true,
                        Condition = allReadersGlobal.Condition,
                        GroupFunction = allReadersGlobal.Function
                    };

                    DoipTable.GlobalAccessItems.Add(globalAccessItem.GetHashCode(), globalAccessItem);
                }

                return;
            }

            // As with the global case, only the first rule with reader key 0 is used, and the rest
            // of the list is skipped.
            var noAccess = accessRules.FirstOrDefault(x => x.ReaderKey == 0);
            if (noAccess != null)
            {
                // No access: the group keeps no access item, neither global nor at a reader.
                foreach (var key in DoipTable.GlobalAccessItems.Where(x => x.Value.UserOrGroupId.Equals(noAccess.GroupOrUserid)).Select(x => x.Key).ToList())
                    DoipTable.GlobalAccessItems.Remove(key);
                // The matches are copied with ToList before removal, because removing from a
                // collection while enumerating it would throw.
                foreach (var accessControl in DoipTable.GetFunctionList<TTAccessControl>(Functions.AccessControl).Select(x => x.Value))
                    foreach (var accessItem in accessControl.AccessItems.Where(x => x.UserOrGroupId.Equals(noAccess.GroupOrUserid)).ToList())
                        accessControl.AccessItems.Remove(accessItem);
                return;
            }

            // This query is lazy, so it is evaluated again for each access item tested below.
            var rulesToRemove = accessRules.Where(x => x.Function.Act == Actions.NO_ACTION);
            var accessConrols = DoipTable.GetFunctionList<TTAccessControl>(Functions.AccessControl)
                .Select(x => x.Value)
                .ToList();

            foreach (var item in accessConrols)
            {
                // An item is removed only when a no-action rule names both this reader, by reader
                // key equal to the hash of its address, and this item's group or user id. For
                // example, a rule with the reader's address hash and group 7 removes group 7's
                // item at that reader only.
                foreach (var accessItem in item.AccessItems.Where(accessItem => rulesToRemove.Any(x => x.ReaderKey == item.Address.GetHashCode() && x.GroupOrUserid == accessItem.UserOrGroupId)).ToList())
                {
                    item.AccessItems.Remove(accessItem);
                }
            }

            foreach (var item in accessRules.Where(x => x.Function.Act != Actions.NO_ACTION))
            {
                if (item.ReaderKey == 1)
                {
                    var globalAccessItem = new TTAccessControl.AccessItem(item.GroupOrUserid)
                    {
                        Condition = item.Condition,
                        GroupFunction = item.Function
                    };

                    DoipTable.GlobalAccessItems[globalAccessItem.GetHashCode()] = globalAccessItem;
                    continue;
                }

                // A rule is applied to a reader when its key equals the hash of that reader's
                // address, and a rule whose key matches no reader changes nothing. At a matching
                // reader the item with the same group or user id is updated. Otherwise a new item
                // is added that carries the reader's address.
                foreach (var accessControl in accessConrols)
                {
                    if (item.ReaderKey != accessControl.Address.GetHashCode())
                        continue;

                    var accessItem = accessControl.AccessItems.FirstOrDefault(x => x.UserOrGroupId == item.GroupOrUserid);

                    if (accessItem != null)
                    {
                        accessItem.Condition = item.Condition;
                        accessItem.GroupFunction = item.Function;
                    }
                    else
                    {
                        var newAccessItem = new TTAccessControl.AccessItem(item.GroupOrUserid)
                        {
                            Condition = item.Condition,
                            GroupFunction = item.Function,
                            Padress = accessControl.Address
                        };

                        accessControl.AccessItems.Add(newAccessItem);
                    }
                }
            }

        }
        #endregion

    }
}
