/*
 * Registers table functions, interfaces, permission rules and licenses in the shared DoipTable,
 * and cleans up or resets data already held there. Most Add methods follow one pattern. When an
 * object's Load is 0, a GetNextFree... helper picks a load for the object's central unit. The
 * object is then stored in the matching DoipTable collection under its GetHashCode and the same
 * instance is returned. Other methods move items from the Temp collections into their final ones,
 * remove stale star-light moods, strip installation-specific data or copy an audio source to
 * another interface. All state is DoipTable itself, and every method changes it in place.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip.interfaces;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.users;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.devices;
using MetaData = be.cyladex.nbtbase.MetaData;

namespace be.cyladex.nbtfile.doip
{
    public partial class DoipTableManager : IDoipTableManager, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// A Load of 0 means no load has been chosen, so one is asked for on the function's
        /// Centrale. A nonzero Load is kept as given. The result of the helper is not checked for
        /// 0, unlike AddAlarm.
        /// </summary>
        public TTFanFnc AddFanExhaustFunction(TTFanFnc fanFunction)
        {
            if (fanFunction.Load == 0)
                fanFunction.Load = GetNextFreeFanFunctionLoad(fanFunction.Centrale);

            // The entry is keyed by the object's hash code and set through the indexer rather than
            // Add. Adding an object whose hash matches an existing entry therefore replaces that
            // entry instead of creating a second one. The sibling Add methods below use the same
            // scheme.
            DoipTable.FanFncs[fanFunction.GetHashCode()] = fanFunction;
            return fanFunction;
        }

        public TTFanCoil AddFanCoil(TTFanCoil fanCoil)
        {
            if (fanCoil.Load == 0)
                fanCoil.Load = GetNextFreeFanCoilLoad(fanCoil.Centrale);

            DoipTable.FanCoilFncs[fanCoil.GetHashCode()] = fanCoil;
            return fanCoil;
        }

        public TTFan AddFanFunction(TTFan ventilation)
        {
            if (ventilation.Load == 0)
                ventilation.Load = GetNextFreeFanLoad(ventilation.Centrale);

            DoipTable.VentFncs[ventilation.GetHashCode()] = ventilation;
            return ventilation;
        }

        public TTIfElseFnc AddIfThenElseFunction(TTIfElseFnc ifThenElseFunction)
        {
            if (ifThenElseFunction.Load == 0)
                ifThenElseFunction.Load = GetNextFreeIfThenElseLoad(ifThenElseFunction.Centrale);

            DoipTable.IfElseFncs[ifThenElseFunction.GetHashCode()] = ifThenElseFunction;
            return ifThenElseFunction;
        }

        public TTProcesFnc AddProcessFunction(TTProcesFnc processFnc)
        {
            if (processFnc.Load == 0)
                processFnc.Load = GetNextFreeProcessLoad(processFnc.Centrale);

            DoipTable.Procesfncs[processFnc.GetHashCode()] = processFnc;
            return processFnc;
        }

        public TTMotorFnc AddMotorFunction(TTMotorFnc motorFunction)
        {
            if (motorFunction.Load == 0)
                motorFunction.Load = GetNextFreeMotorFunctionLoad(motorFunction.Centrale);

            DoipTable.MotorFncs[motorFunction.GetHashCode()] = motorFunction;
            return motorFunction;
        }

        public TTDaliTcDimmer AddTunableWhiteDali(TTDaliTcDimmer daliTcDimmer)
        {
            if (daliTcDimmer.Load == 0)
                daliTcDimmer.Load = GetNextFreeTwLoad(daliTcDimmer.Centrale);

            DoipTable.TunableWhites[daliTcDimmer.GetHashCode()] = daliTcDimmer;
            return daliTcDimmer;
        }

        public TTDaliRGBDimmer AddDaliRgbDimmer(TTDaliRGBDimmer daliRgbDimmer)
        {
            if (daliRgbDimmer.Load == 0)
                daliRgbDimmer.Load = GetNextFreeRgbLoad(daliRgbDimmer.Centrale);

            DoipTable.Rgbs[daliRgbDimmer.GetHashCode()] = daliRgbDimmer;
            return daliRgbDimmer;
        }

        public TTAlarm AddAlarm(TTAlarm alarm)
        {
            if (alarm.Load == 0)
            {
                // The first address returned by GetNextFunctionAdresses is taken for the Alarm
                // function on the alarm's Centrale. A result of 0 means no address was found, and
                // the method throws before anything is stored.
                var address = DoipTable.GetNextFunctionAdresses((byte) Functions.Alarm, alarm.Centrale, 1, true, 1)[0];
                if (address == 0)
                    throw new Exception("error finding next available function address");

                alarm.Load = address;
            }

            DoipTable.Alarms[alarm.GetHashCode()] = alarm;
            return alarm;
        }

        public TTEmail AddEmail(TTEmail email)
        {
            if (email.Load == 0)
            {
                var address = GetNextFreeEmailLoad(email.Centrale);
                email.Load = address;
            }

            DoipTable.Emails[email.GetHashCode()] = email;
            return email;
        }

        public IList<TTOtherDevice> AddOtherDevices(InputInterface inputInterface, SerialBrand serialBrand, SerialTypeAV serialType,
            SerialOutput serialOutput, string prefix)
        {
            // Only SerialTypeOther creates a device. Any other type gets an empty list, so callers
            // can loop over the result without a null check.
            if (!(serialType is SerialTypeOther))
                return new List<TTOtherDevice>();

            // The number shown is one past the current device count. For example, with two devices
            // already present, prefix "Dev", brand "Brand" and type "Type", the text is "Dev 3:
            // Brand Type".
            var nr = inputInterface.mOtherDevs.Count + 1;
            var description = $"{prefix} {nr}: {serialBrand.mName} {serialType.mName}";
            // Descriptions are cut to their first 20 characters. For example, a 24-character text
            // loses its last 4 characters.
            if (description.Length > 20)
                description = description.Substring(0, 20);

            var load      = GetNextFreeOtherDeviceLoad(inputInterface);
            var otherDevice = new TTOtherDevice(description, load, inputInterface.BusAddress.CentralUnit);

            // The new key is the last key in Keys order plus one, or 0 for an empty collection.
            // For example, keys 0 and 1 give 2.
            var key = (inputInterface.mOtherDevs.Keys.Count == 0)
                ? 0
                : inputInterface.mOtherDevs.Keys[inputInterface.mOtherDevs.Keys.Count - 1] + 1;
            inputInterface.mOtherDevs[key] = otherDevice;

            // -1 marks an interface that has no other devices yet. The first device's load becomes
            // OtherDeviceStart and later devices leave it unchanged.
            if (inputInterface.OtherDeviceStart == -1)
                inputInterface.OtherDeviceStart = load;

            // The most recently added entry of serialOutput.mDevices is linked to the new device
            // by hash. mDevices must not be empty, or the index of -1 throws.
            serialOutput.mDevices[serialOutput.mDevices.Count - 1].mOtherDevice = otherDevice.GetHashCode();
            return new List<TTOtherDevice> { otherDevice };
        }

        public TTTCDimmerGroup AddTwGroup(TTTCDimmerGroup twGroup)
        {
            if (twGroup.Load == 0)
                twGroup.Load = GetNextFreeTwGroupFunctionLoad(twGroup.Centrale);

            DoipTable.TunableWhiteGroups[twGroup.GetHashCode()] = twGroup;
            return twGroup;
        }

        public TTLocalMood AddStepFunction(TTLocalMood stepFunction)
        {
            if (stepFunction.Load == 0)
                stepFunction.Load = GetNextFreeStepFunctionLoad(stepFunction.Centrale);

            DoipTable.Stepfuncties[stepFunction.GetHashCode()] = stepFunction;

            return stepFunction;
        }
        public TTLocalMood AddLocalMood(TTLocalMood localMood, bool isInternalLocalMood = false)
        {
            if (localMood.Load == 0)
                localMood.Load = GetNextFreeLocalMoodLoad(localMood.Centrale, isInternalLocalMood ? 500 : 1);

            DoipTable.Localmoods[localMood.GetHashCode()] = localMood;

            return localMood;
        }

        /// <summary>
        /// Works in two passes. First, it unlinks star-light motion detectors whose LocalMode
        /// output points to a local mood missing from the table. Then it checks internal local
        /// moods: a mood that no motion detector's LocalMode output points to is deleted. In the
        /// moods that remain, dimmer outputs that do not point to any dimmer interface's star-light
        /// dimmer are cleared.
        /// </summary>
        public void CleanupOrphanedStarLightMoods()
        {
            // The filtered interfaces are copied with ToList, so the loop walks a fixed snapshot.
            // Interfaces that are not MotionInteface are skipped.
            foreach (var inputInterface in DoipTable.InputInterfaces.Values.Where(x => x.HasStarLight()).ToList())
            {
                if (!(inputInterface is MotionInteface motionInput))
                    continue;

                var existingMotionDetector = inputInterface.GeStarLightMotionDetector(DoipTable);
                if (existingMotionDetector?.Output != null
                    && existingMotionDetector.Output.mFnc == (byte) Functions.LocalMode
                    && DoipTable.GetDevice<TTLocalMood>(existingMotionDetector.Output.GetSourceAdres()) == null)
                {
                    // The "close1" event is reset to no action, function, load or central unit.
                    // The detector at key 1 is then removed if present.
                    var deleteEvents = motionInput.MotionDectectorInput.MotionDetectors.FirstOrDefault(x => x.NbtType == "close1");
                    if (deleteEvents != null)
                    {
                        deleteEvents.Act = Actions.None;
                        deleteEvents.mFnc = (byte) Functions.None;
                        deleteEvents.Load = 0;
                        deleteEvents.Centrale = 0;
                    }

                    if (inputInterface.mMotionDetectors.ContainsKey(1))
                        inputInterface.mMotionDetectors.Remove(1);
                }
            }

            // The internal moods are listed up front with ToList because the loop below removes
            // entries from Localmoods. If there are none, the second pass is skipped.
            var localMoods = DoipTable.Localmoods.Values.Where(x => x.IsInternalLocalMood()).ToList();
            if (!localMoods.Any())
                return;

            // Collects the target addresses of every motion detector output whose function is
            // LocalMode. An internal mood whose Address is not in this set is deleted.
            var reservedAddressItems = new HashSet<TTAdres>(
                DoipTable.GetFunctionList<TTMotionDetector>(Functions.Sys_MotionDetector)
                    .Select(x => x.Value)
                    .Where(x => x.Output != null && x.Output.mFnc == (byte)Functions.LocalMode)
                    .Select(x => x.Output.GetSourceAdres())
            );

            // Collects the addresses of the star-light dimmers of all DimmerInteface inputs. Null
            // results from GetStartLightDimmer are dropped before the Address is read.
            var validAddresses = new HashSet<TTAdres>(
                DoipTable.InputInterfaces.Values.OfType<DimmerInteface>()
                    .Select(x => x.GetStartLightDimmer())
                    .Where(x => x != null)
                    .Select(x => x.Address)
            );

            foreach (var localMood in localMoods)
            {
                if (!reservedAddressItems.Contains(localMood.Address))
                {
                    DoipTable.Localmoods.Remove(localMood.GetHashCode());
                    continue;
                }

                foreach (var item in localMood.mOutput.Where(x => x.HasDevice()))
                {
                    // Only outputs with a device and the Dimmer function are checked. Each
                    // matching field is reset so the output no longer targets anything, and
                    // outputs of any other function are left as they are.
                    if (item.mFnc == (byte)Functions.Dimmer && !validAddresses.Contains(item.GetSourceAdres()))
                    {
                        item.mFnc = (byte)Functions.None;
                        item.Load = 0;
                        item.Centrale = 0;
                        item.Act = Actions.None;
                        item.Opt = 0;
                        item.Lvl = 0;
                        item.OppositLvl = null;
                    }
                }
            }
        }

        public TTChart AddChart(TTChart chart)
        {
            if (chart.Load == 0)
                chart.Load = GetNextFreeChartLoad(chart.Centrale);

            DoipTable.Charts[chart.GetHashCode()] = chart;
            return chart;
        }

        public TTLocalMood AddTimedLocalMood(TTLocalMood localMood)
        {
            if (localMood.Load == 0)
                localMood.Load = GetNextFreeTimedLocalMoodLoad(localMood.Centrale);

            DoipTable.TimedLocalMoods[localMood.GetHashCode()] = localMood;

            return localMood;
        }

        public InputInterface AddInputInterface(InputInterface inputInterface)
        {
            // An interface that is still held as temporary is removed from TempInputInterfaces
            // before being stored, so it ends up in only one of the two collections.
            if (DoipTable.TempInputInterfaces.ContainsKey(inputInterface.GetHashCode()))
                DoipTable.TempInputInterfaces.Remove(inputInterface.GetHashCode());

            DoipTable.InputInterfaces[inputInterface.GetHashCode()] = inputInterface;
            // If the entry at this hash plus one exists and has the same TDS, SetAddress is run
            // again with the interface's own BusAddress and the table.
            if (DoipTable.InputInterfaces.TryGetValue(inputInterface.GetHashCode() + 1, out var other) && other.GetTDS() == inputInterface.GetTDS())
            {
                inputInterface.SetAddress(inputInterface.BusAddress, DoipTable);
            }

            return inputInterface;
        }

        public IList<PermissionRule> AddPermissionRules(IList<PermissionRule> rules)
        {
            // cleanup first
            // remove allow all guests
            foreach (var allowItem in rules.Where(x => x.UserGroupId.mFnc == (byte) Functions.Dummy4 &&
                                                       x.PermissionRuleType == PermissionRule.Type.Allow).ToList())
            {
                DoipTable.PermmissionsTable.PermissionRules.Remove(allowItem.GetHashCode());
                rules.Remove(allowItem);
            }

            // rules based on user  addresses
            foreach (var rule in
                rules.Where(x => x.UserGroupId.mFnc == (byte) Functions.Dummy7 ||
                                 x.UserGroupId.mFnc == (byte) Functions.Dummy4 && x.PermissionRuleType == PermissionRule.Type.Denied))
                DoipTable.PermmissionsTable.PermissionRules[rule.GetHashCode()] = rule;

            return rules;
        }

        public OutputInterface AddOutputInterface(OutputInterface outputInterface)
        {
            DoipTable.OutputInterfaces[outputInterface.GetHashCode()] = outputInterface;

            // A DALI2 interface takes over temporary RGB and tunable-white functions on its
            // central unit whose Load falls inside its range. For example, RgbStart 10 with
            // RgbCount 4 covers loads 10 to 13. Enumerable.Range throws if a count is negative.
            if (outputInterface.Kind == Interfaces.DALI2)
            {
                // ToList takes a snapshot so each function can be removed from TempFunctions
                // inside the loop. Each function is moved, not copied.
                foreach (var function in DoipTable.TempFunctions.Values.OfType<TTRGBDimmerBase>().Where(x => x.Centrale == outputInterface.BusAddress.CentralUnit).Where(x => Enumerable.Range(outputInterface.RgbStart, outputInterface.RgbCount).Any(y => y == x.Load)).ToList())
                {
                    DoipTable.Rgbs[function.GetHashCode()] = function;
                    DoipTable.TempFunctions.Remove(function.GetHashCode());
                }

                foreach (var function in DoipTable.TempFunctions.Values.OfType<TTBasicTcDimmer>().Where(x => x.Centrale == outputInterface.BusAddress.CentralUnit).Where(x => Enumerable.Range(outputInterface.TcStart, outputInterface.TcCount).Any(y => y == x.Load)).ToList())
                {
                    DoipTable.TunableWhites[function.GetHashCode()] = function;
                    DoipTable.TempFunctions.Remove(function.GetHashCode());
                }
            }

            return outputInterface;
        }

        public TTLicense AddLicense(TTLicense license)
        {
            // A license that fails CheckActivation throws and is never added.
            if (!license.CheckActivation())
                throw new Exception("Invalid license");

            DoipTable.Licenties.Add(license);
            return license;
        }

        /// <summary>
        /// Clears installation-specific data so the table can be reused. It wipes connection
        /// details on every central unit and resets the cloud identifier, unique identifier,
        /// installation name and version fields. The user and permission tables are rebuilt, and
        /// the table must be set.
        /// </summary>
        public void CleanProjectSpecificData()
        {
            if (DoipTable == null)
                throw new ArgumentNullException("DoipTable");

            foreach (var central in DoipTable.Centrales)
            {
                central.Value.SerialNumber = "";
                central.Value.IpAdres      = "";
                central.Value.MacAdres     = "";
                central.Value.PublicIp     = "";
                central.Value.PortNr       = 55955;
                central.Value.User         = null;
                central.Value.Password     = null;
            }

            DoipTable.NbtMetaData.CloudIdentifier = 0;
            DoipTable.NbtMetaData.VersionInfo.UniqueIdentifier= Guid.Empty;
            DoipTable.NbtMetaData.InstallationName = null;
            DoipTable.NbtMetaData.SetFileVersionInfo(MetaData.FileVersionTypes.CommissionVersion, "0");
            DoipTable.NbtMetaData.SetFileVersionInfo(MetaData.FileVersionTypes.TouchPanelVersion, "0");
            DoipTable.NbtMetaData.SetFileVersionInfo(MetaData.FileVersionTypes.MobileVersion, "0");
            DoipTable.NbtMetaData.SetFileVersionInfo(MetaData.FileVersionTypes.IPanelVersion, "0");
            DoipTable.NbtMetaData.SetFileVersionInfo(MetaData.FileVersionTypes.CustomVersion, "0");
            // The initializer reads the old UserTable.Groups before the new table is assigned, so
            // the groups survive. All users are dropped except the Guest user added below.
            DoipTable.UserTable = new UserTable
            {
                Address = new TTAdres(0, 53, 100),
                Groups = DoipTable.UserTable.Groups //keep groups
            };

            // Guest uses Dummy7 as its address function and Dummy4 as its group. These are the
            // same codes AddPermissionRules checks.
            var guestUser = new User(new TTAdres(0, (byte)Functions.Dummy7, 0), "Guest");
            guestUser.CloudRole = users.cloud.CloudRoleBase.CreateCloudRole(users.cloud.CloudRoles.User);
            guestUser.Group = new TTAdres(0, (byte)Functions.Dummy4, 0);
            DoipTable.UserTable.Users[guestUser.Address] = guestUser;

            // Replacing the table drops every permission rule.
            DoipTable.PermmissionsTable = new PermissionsTable
            {
                Address = new TTAdres(0, 53, 101)
            };
        }

        /// <summary>
        /// Clones an audio source onto the target interface and stores the clone under the key the
        /// source had in the source interface. The source key is mapped to the clone's hash in
        /// serialDeviceSourceTempTable. For internal or controlled sources, it also points the
        /// matching zone inputs at the clone.
        /// </summary>
        private TTAudioSource CopyAudioSource(TTAudioSource sourceAudio, AlbeNorInterface targetInputInterface,
                                              TTSerialDevice targetSerialDevice, InputInterface sourceInputInterface, IDictionary<int, int> serialDeviceSourceTempTable)
        {
            var sourceKey = sourceInputInterface.mAudSources.Where(x => x.Value.GetHashCode() == sourceAudio.GetHashCode()).Select(x => (int?)x.Key).FirstOrDefault();
            // If the source is not found in the source interface, the target's next free audio
            // source load serves as the key instead.
            if (sourceKey == null)
                sourceKey = GetNextFreeAudioSourceLoad(targetInputInterface);

            var clone = (TTAudioSource)sourceAudio.Clone();
            clone.Centrale = targetInputInterface.BusAddress.CentralUnit;
            // The load is asked for again, so the clone's address load may differ from the key
            // chosen above.
            var load = GetNextFreeAudioSourceLoad(targetInputInterface);
            clone.Address = new TTAdres(targetInputInterface.BusAddress.CentralUnit, (byte)Functions.IR_AmplStuurZone, load);

            targetInputInterface.mAudSources[sourceKey.Value] = clone;

            if (targetInputInterface.AudSourceStart == -1)
                targetInputInterface.AudSourceStart = load;

            serialDeviceSourceTempTable[sourceKey.Value] = clone.GetHashCode();

            // fix inputs
            if (clone.mInternal || clone.mControlled)
            {
                // Zones are paired by position, so the source interface needs at least as many
                // zones as the target. Target zones whose hash is not in the serial device's zones
                // are skipped.
                for (var i = 0; i < targetInputInterface.mAudZones.Count; i++)
                {
                    if (!targetSerialDevice.mZones.Contains(targetInputInterface.mAudZones.Values[i].GetHashCode()))
                        continue;

                    // The input in the matching source zone that pointed to the old source is
                    // located by load and central unit. If none matches, the key is used as the
                    // input index. That index must be valid in both zones' mInputs arrays.
                    var oldInput = sourceInputInterface.mAudZones.Values[i].mInputs.FirstOrDefault(x => x.Nr == sourceAudio.Load && x.CentralNr == sourceAudio.Centrale);
                    var index    = Array.IndexOf(sourceInputInterface.mAudZones.Values[i].mInputs, oldInput);
                    if (index == -1)
                        index = sourceKey.Value;

                    targetInputInterface.mAudZones.Values[i].mInputs[index].Available = true;
                    // Visibility is copied from the source zone's input at the same index. The
                    // input is marked available and its number and central unit are set to the
                    // clone's values.
                    targetInputInterface.mAudZones.Values[i].mInputs[index].Visible   = sourceInputInterface.mAudZones.Values[i].mInputs[index].Visible;
                    targetInputInterface.mAudZones.Values[i].mInputs[index].Nr        = clone.Load;
                    targetInputInterface.mAudZones.Values[i].mInputs[index].CentralNr = clone.Centrale;
                }
            }

            return clone;
        }
    }
}
