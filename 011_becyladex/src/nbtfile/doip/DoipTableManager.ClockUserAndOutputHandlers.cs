/*
 * Keeps the table model consistent as its observable collections and their items change.
 * Clock-line, group, user and output-interface handlers restamp the affected table's Id with the
 * current Unix time in seconds, and they hook or unhook per-item PropertyChanged handlers. A
 * change to a group's access-rule behavior rewrites permission rules, per-device access items and
 * the group's global match-all item. Output-interface changes copy fan-coil heating and cooling
 * permissions into sensor functions, drop the RGB and tunable-white entries of a removed
 * interface, and wire or clear motor limit switches on digital inputs.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.users;
using Google.Protobuf;

namespace be.cyladex.nbtfile.doip
{
    public partial class DoipTableManager : IDoipTableManager, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Items arrive as (int, TTClockLine) tuples, and OfType skips anything of another shape.
        /// For each affected line, the clock table whose ClockTableTypes equals the line's
        /// ClockList gets a new Id, so the change shows up as a new table version. Two changes
        /// within the same second give the same Id. Move and Reset actions do nothing here.
        /// </summary>
        private void ClockLines_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                var clockLines = e.NewItems.OfType<Tuple<int, TTClockLine>>().Select(x => x.Item2);
                foreach (var clock in clockLines)
                {
                    var clockTable =
                        DoipTable.ClockTables.Select(x => x.Value).FirstOrDefault(x => x.ClockTableTypes == clock.ClockList);
                    // A matching table must exist, because FirstOrDefault returns null otherwise
                    // and this line then throws. The Id is the seconds count, formatted as a
                    // decimal string and parsed back.
                    clockTable.Id = ulong.Parse(DateTimeOffset.Now.ToUnixTimeSeconds().ToString());
                    // Indexer assignment overwrites any entry already at this address, so adding a
                    // line again resets it to a Program action rather than throwing.
                    clockTable.ClockLines[clock.Address] = new TTFncSet(clock.Address, Actions.Program, 0, 0);
                    // With this subscription, later edits to the line restamp its table through
                    // Clock_PropertyChanged; the Remove branch undoes it so a removed line no
                    // longer restamps anything.
                    clock.PropertyChanged += Clock_PropertyChanged;
                }
            }
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                var clockLines = e.OldItems.OfType<Tuple<int, TTClockLine>>().Select(x => x.Item2);
                foreach (var clock in clockLines)
                {
                    var clockTable =
                        DoipTable.ClockTables.Select(x => x.Value).FirstOrDefault(x => x.ClockTableTypes == clock.ClockList);
                    clockTable.Id = ulong.Parse(DateTimeOffset.Now.ToUnixTimeSeconds().ToString());
                    clockTable.ClockLines.Remove(clock.Address);
                    clock.PropertyChanged -= Clock_PropertyChanged;
                }
            }
            // Replace restamps the tables of both the incoming and the outgoing lines and moves
            // the PropertyChanged subscription; the ClockLines entries themselves are not touched
            // here.
            if (e.Action == NotifyCollectionChangedAction.Replace)
            {
                var newItems = e.NewItems.OfType<Tuple<int, TTClockLine>>().Select(x => x.Item2);
                foreach (var clock in newItems)
                {
                    var clockTable =
                        DoipTable.ClockTables.Select(x => x.Value).FirstOrDefault(x => x.ClockTableTypes == clock.ClockList);
                    clockTable.Id = ulong.Parse(DateTimeOffset.Now.ToUnixTimeSeconds().ToString());
                    clock.PropertyChanged += Clock_PropertyChanged;
                }
                var oldItems = e.OldItems.OfType<Tuple<int, TTClockLine>>().Select(x => x.Item2);
                foreach (var clock in oldItems)
                {
                    var clockTable =
                        DoipTable.ClockTables.Select(x => x.Value).FirstOrDefault(x => x.ClockTableTypes == clock.ClockList);
                    clockTable.Id = ulong.Parse(DateTimeOffset.Now.ToUnixTimeSeconds().ToString());
                    clock.PropertyChanged -= Clock_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Any property change on a clock line, whatever its name, restamps the clock table that
        /// matches the line's current ClockList. The sender must be a TTClockLine, or the cast
        /// throws.
        /// </summary>
        private void Clock_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var clockLine = (TTClockLine)sender;
            var clockTable = DoipTable.ClockTables.Select(x => x.Value).FirstOrDefault(x => x.ClockTableTypes == clockLine.ClockList);
            clockTable.Id = ulong.Parse(DateTimeOffset.Now.ToUnixTimeSeconds().ToString());
        }

        /// <summary>
        /// Group items arrive as (TTAdres, Group) tuples. Add and Remove keep a single
        /// Group_PropertyChanged subscription per group and restamp the user table Id.
        /// </summary>
        private void Groups_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                var groups = e.NewItems.OfType<Tuple<TTAdres,Group>>().Select(x=>x.Item2).ToList();
                foreach (var g in groups)
                {
                    g.PropertyChanged += Group_PropertyChanged;
                }

                DoipTable.UserTable.Id = ulong.Parse(DateTimeOffset.Now.ToUnixTimeSeconds().ToString());
            }
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                var groups = e.OldItems.OfType<Tuple<TTAdres, Group>>().Select(x => x.Item2).ToList();
                foreach (var g in groups)
                {
                    g.PropertyChanged -= Group_PropertyChanged;
                }

                DoipTable.UserTable.Id = ulong.Parse(DateTimeOffset.Now.ToUnixTimeSeconds().ToString());
            }

            // A Reset event carries no item lists, so this branch walks the groups now in the user
            // table. Unsubscribing before subscribing leaves exactly one handler per group,
            // whether or not it was already subscribed.
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                foreach (var userTableGroup in DoipTable.UserTable.Groups.Values)
                {
                    userTableGroup.PropertyChanged -= Group_PropertyChanged;
                    userTableGroup.PropertyChanged += Group_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Only AccessRuleBehavior changes are handled. The condition reads A || (B &amp;&amp; C),
        /// because &amp;&amp; binds tighter than ||. The first branch therefore runs for
        /// AllowAllExcept and for any other value that is neither DenyAllExcept nor AllowAdminOnly.
        /// DenyAllExcept takes the second branch, and AllowAdminOnly matches neither and changes
        /// nothing.
        /// </summary>
        private void Group_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(Group.AccessRuleBehavior))
            {
                return;
            }

            var group = sender as Group;

            if (group.AccessRuleBehavior == Group.AccessRuleBehaviorType.AllowAllExcept ||
                group.AccessRuleBehavior != Group.AccessRuleBehaviorType.DenyAllExcept &&
                group.AccessRuleBehavior != Group.AccessRuleBehaviorType.AllowAdminOnly)
            {
                // In this branch only access controls in ControlMode get a Denied rule for the
                // group.
                var accessControls = DoipTable.GetDevices<TTAccessControl>().Where(x => x.ControlMode).ToList();
                foreach (var toDenieAccessControl in accessControls)
                {
                    // An existing rule for this group and access item, Allowed or Denied, is set to
                    // Denied in place rather than added a second time. Rules are looked up by
                    // content, not by key.
                    var pr = DoipTable.PermmissionsTable.PermissionRules.Values.FirstOrDefault(x =>
                        x.UserGroupId.Equals(group.Address) &&
                        x.ComponentAddress.mFnc == (int)PermissionRule.ComponentType.AccessControlReader &&
                        x.ComponentAddress.Equals(toDenieAccessControl.Address));
                    if (pr != null)
                    {
                        pr.PermissionRuleType = PermissionRule.Type.Denied;
                    }
                    else
                    {
                        var pr1 = new PermissionRule(group.Address,PermissionRule.Type.Denied, toDenieAccessControl.Address);
                        // A new rule is keyed by its own hash code, so Add throws if another rule
                        // already holds that key.
                        DoipTable.PermmissionsTable.PermissionRules.Add(pr1.GetHashCode(), pr1);
                    }
                }

                // The group's global match-all item has Mask 0, Chop 0 and Id IdMatchAllItems.
                // When nothing matches, FirstOrDefault on the dictionary returns a default pair
                // whose Value is null, which is why the Value is tested rather than the pair.
                var globalItem = DoipTable.GlobalAccessItems.FirstOrDefault(x => x.Value.UserOrGroupId.Equals(group.Address) &&
                        x.Value.Mask == 0 && x.Value.Chop == 0 && x.Value.Id ==
                        TTAccessControl.AccessItem.IdMatchAllItems);
                if (globalItem.Value != null)
                {
                    DoipTable.GlobalAccessItems.Remove(globalItem.Key);
                }

                return;
            }
            if (group.AccessRuleBehavior == Group.AccessRuleBehaviorType.DenyAllExcept)
            {
                var accessControls = DoipTable.GetDevices<TTAccessControl>();

                {

                    // On each ControlMode access control, every access item that is not a
                    // match-all item is removed, meaning any item with a non-zero Mask or Chop or
                    // a different Id. Only match-all items remain. ToList takes the matches first,
                    // so removing them does not alter the sequence being enumerated.
                    var accessControlsToGlobalDeny = accessControls.Where(x => x.ControlMode).ToList();
                    foreach (var ac in accessControlsToGlobalDeny)
                    {
                        foreach (var item in ac.AccessItems.Where(x =>
                                             x.Mask != 0 || x.Chop != 0 ||
                                             x.Id != TTAccessControl.AccessItem.IdMatchAllItems).ToList())
                        {
                            ac.AccessItems.Remove(item);
                        }

                    }

                    // The group's global match-all item is dropped here too, using the same test
                    // as in the first branch.
                    var globalItem = DoipTable.GlobalAccessItems.FirstOrDefault(x => x.Value.UserOrGroupId.Equals(group.Address) &&
                        x.Value.Mask == 0 && x.Value.Chop == 0 && x.Value.Id ==
                        TTAccessControl.AccessItem.IdMatchAllItems);
                    if (globalItem.Value != null)
                    {
                        DoipTable.GlobalAccessItems.Remove(globalItem.Key);
                    }
                }
                // This loop covers every access control, not only those in ControlMode. Each one
                // ends with a Denied rule for the group: an existing rule has its type turned to
                // Denied, and otherwise a new rule is added under its hash code.
                foreach (var accessControl in accessControls)
                {
                    {
                        var pr = DoipTable.PermmissionsTable.PermissionRules.Values.FirstOrDefault(x =>
                            x.UserGroupId.Equals(group.Address) &&
                            x.ComponentAddress.mFnc == (int)PermissionRule.ComponentType.AccessControlReader &&
                            x.ComponentAddress.Equals(accessControl.Address));
                        if (pr == null)
                        {
                            var pr1 = new PermissionRule(group.Address, PermissionRule.Type.Denied,
                                accessControl.Address);
                            DoipTable.PermmissionsTable.PermissionRules.Add(pr1.GetHashCode(), pr1);
                            // continue skips the type update below, which applies only to a rule
                            // that already existed.
                            continue;
                        }
                        pr.PermissionRuleType = PermissionRule.Type.Denied;
                    }
                }
            }
        }

        /// <summary>
        /// A change of any kind to the users collection restamps the user table Id; the items
        /// themselves are neither inspected nor subscribed.
        /// </summary>
        private void Users_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            DoipTable.UserTable.Id = ulong.Parse(DateTimeOffset.Now.ToUnixTimeSeconds().ToString());
        }

        /// <summary>
        /// Output interfaces arrive as (int, OutputInterface) tuples. The Replace and Add branches
        /// return early, and any other action besides Remove changes nothing.
        /// </summary>
        private void Ointerfaces_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Replace)
            {
                // NewItems[i] and OldItems[i] are handled as a pair at the same position, so both
                // lists must be the same length.
                for (var i = 0; i < e.NewItems.Count; i++)
                {
                    // For a new interface of kind TDS13621, dimmers and coupled functions are
                    // first validated against the old interface, and only then does
                    // SynchronizeTds13621 run on the new one. The old item at the same index is
                    // cast with as, so it must also be an (int, OutputInterface) tuple.
                    if (e.NewItems[i] is Tuple<int, OutputInterface> && (e.NewItems[i] as Tuple<int, OutputInterface>).Item2.GetKind() == (byte) Interfaces.TDS13621)
                    {
                        ValidateDali2DimmersAndCoupledFunctions((e.NewItems[i] as Tuple<int, OutputInterface>).Item2,(e.OldItems[i] as Tuple<int, OutputInterface>).Item2);
                        SynchronizeTds13621((e.NewItems[i] as Tuple<int, OutputInterface>).Item2);
                    }

                    // The old interface's motors are unhooked before the new ones are hooked. If
                    // the same motor object is in both, it ends up with one subscription and fresh
                    // limit-switch wiring.
                    if (e.OldItems[i] is Tuple<int, OutputInterface> oldOutputInterface)
                    {
                        foreach (var m in oldOutputInterface.Item2.mMotors.Values)
                        {
                            RemoteLimitSwithFromDigitalInput(m);
                            m.PropertyChanged -= Motor_PropertyChanged;
                        }
                    }

                    if (e.NewItems[i] is Tuple<int, OutputInterface> newOutputInterface)
                    {
                        // For each fan coil, every ROutput sensor function whose first heating
                        // output has a device sourced at this coil takes the coil's mAllowHeating.
                        // Likewise, functions whose first cooling output points at the coil take
                        // mAllowCooling.
                        foreach (var fancoil in newOutputInterface.Item2.mFans.OfType<TTFanCoil>())
                        {
                            var functionList = DoipTable.GetFunctionList<TTSensor>(Functions.ROutput);
                            foreach (var functions in functionList.Where(x=>x.Value.HeatingOutput1.HasDevice() && x.Value.HeatingOutput1.GetSourceAdres().Equals(fancoil.Address)))
                            {
                                functions.Value.AllowHeating = fancoil.mAllowHeating;
                            }
                            foreach (var functions in functionList.Where(x=>x.Value.CoolingOutput1.HasDevice() && x.Value.CoolingOutput1.GetSourceAdres().Equals(fancoil.Address)))
                            {
                                functions.Value.AllowCooling = fancoil.mAllowCooling;
                            }
                        }
                        foreach (var m in newOutputInterface.Item2.mMotors.Values)
                        {
                            AddLimitSwithFromDigitalInput(m);
                            m.PropertyChanged += Motor_PropertyChanged;
                        }
                    }
                }
                return;
            }

            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // This is the same fan-coil propagation and motor wiring as in the Replace branch,
                // with no old items to unwind.
                for (var i = 0; i < e.NewItems.Count; i++)
                {
                    if (e.NewItems[i] is Tuple<int, OutputInterface> newOutputInterface)
                    {
                        foreach (var fancoil in newOutputInterface.Item2.mFans.OfType<TTFanCoil>())
                        {
                            var functionList = DoipTable.GetFunctionList<TTSensor>(Functions.ROutput);
                            foreach (var functions in functionList.Where(x=>x.Value.HeatingOutput1.HasDevice() && x.Value.HeatingOutput1.GetSourceAdres().Equals(fancoil.Address)))
                            {
                                functions.Value.AllowHeating = fancoil.mAllowHeating;
                            }
                            foreach (var functions in functionList.Where(x=>x.Value.CoolingOutput1.HasDevice() && x.Value.CoolingOutput1.GetSourceAdres().Equals(fancoil.Address)))
                            {
                                functions.Value.AllowCooling = fancoil.mAllowCooling;
                            }
                        }
                        foreach (var m in newOutputInterface.Item2.mMotors.Values)
                        {
                            AddLimitSwithFromDigitalInput(m);
                            m.PropertyChanged += Motor_PropertyChanged;
                        }
                    }
                }
                return;
            }

            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (var item in e.OldItems)
                {
                    var removedItem = item as Tuple<int, OutputInterface>;
                    // Range(start, count) yields start through start+count−1. For example,
                    // RgbStart 4 and RgbCount 3 build RGB addresses 4, 5 and 6 on the interface's
                    // central unit. A count of 0 builds none, so nothing is removed.
                    var rgbAddress = Enumerable.Range(removedItem.Item2.RgbStart, removedItem.Item2.RgbCount)
                        .Select(x => new TTAdres(removedItem.Item2.Address.CentralUnit,
                            (byte) Functions.RGB,
                             (byte)x)).ToList();
                    // The matches are collected with ToList before removal, so the dictionary is
                    // not changed while it is being enumerated.
                    foreach (var rgb in DoipTable.Rgbs.Where(x =>
                                     rgbAddress.Any(y => y.Equals(x.Value.Address))).ToList())
                    {
                        DoipTable.Rgbs.Remove(rgb.Key);
                    }

                    // Tunable-white entries are removed the same way, over TcCount addresses with
                    // function TW starting at TcStart.
                    var twAddress = Enumerable.Range(removedItem.Item2.TcStart, removedItem.Item2.TcCount).Select(x=> new TTAdres(removedItem.Item2.Address.CentralUnit,
                        (byte) Functions.TW,
                         (byte)x)).ToList();
                    foreach (var tc in DoipTable.TunableWhites.Where(x =>
                                     twAddress.Any(y => y.Equals(x.Value.Address))).ToList())
                    {
                        DoipTable.TunableWhites.Remove(tc.Key);
                    }
                    foreach (var m in removedItem.Item2.mMotors.Values)
                    {
                        RemoteLimitSwithFromDigitalInput(m);
                        m.PropertyChanged -= Motor_PropertyChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Undoes a motor's limit-switch wiring. The hundred and zero switches are handled in turn,
        /// and only a switch that has a device is processed. Its input device is looked up by the
        /// switch's source address, and every function set there whose source is this motor is
        /// cleared.
        /// </summary>
        private void RemoteLimitSwithFromDigitalInput(TTMotorBase motor)
        {
            if (motor.LimitSwitchHundred.HasDevice())
            {
                var inputDevice = DoipTable.GetDevice<TTDevice>(motor.LimitSwitchHundred.GetSourceAdres());
                // Each field is copied from TTFncSet.Empty one at a time. The device keeps the
                // same set object, but its contents now match Empty. Every cleared set also turns
                // IsBistable off, which requires the device to be a TTButton, or the cast throws.
                // A device with no matching set keeps its IsBistable value.
                foreach (var fncSet in inputDevice.GetAllFunctionSets().Where(x=>x.GetSourceAdres().Equals(motor.Address)))
                {
                    fncSet.mFnc = TTFncSet.Empty.mFnc;
                    fncSet.Act = TTFncSet.Empty.Act;
                    fncSet.Load = TTFncSet.Empty.Load;
                    fncSet.Lvl = TTFncSet.Empty.Lvl;
                    fncSet.Data = TTFncSet.Empty.Data;
                    fncSet.OppositLvl = TTFncSet.Empty.OppositLvl;
                    fncSet.Opt = TTFncSet.Empty.Opt;
                    ((TTButton)inputDevice).IsBistable = false;
                }
            }
            if (motor.LimitSwitchZero.HasDevice())
            {
                var inputDevice = DoipTable.GetDevice<TTDevice>(motor.LimitSwitchZero.GetSourceAdres());
                // This applies the same clearing to the zero limit switch's input device.
                foreach (var fncSet in inputDevice.GetAllFunctionSets().Where(x=>x.GetSourceAdres().Equals(motor.Address)))
                {
                    fncSet.mFnc = TTFncSet.Empty.mFnc;
                    fncSet.Act = TTFncSet.Empty.Act;
                    fncSet.Load = TTFncSet.Empty.Load;
                    fncSet.Lvl = TTFncSet.Empty.Lvl;
                    fncSet.Data = TTFncSet.Empty.Data;
                    fncSet.OppositLvl = TTFncSet.Empty.OppositLvl;
                    fncSet.Opt = TTFncSet.Empty.Opt;
                    ((TTButton)inputDevice).IsBistable = false;
                }
            }
        }
    }
}
