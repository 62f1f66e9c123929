/*
 * Keeps derived data in the current DoipTable consistent by attaching this manager's handlers to
 * the table's collections and reacting to their edits. AfterDoipTableChange subscribes the
 * handlers, replays Reset events so existing entries are processed as if just loaded, restores
 * derived state, adds a default email, runs a chain of Fix extension calls and then syncs service
 * subscriptions. BeforeDoipTableChange detaches the same handlers; if it is not called before the
 * table is replaced, the old table's handlers stay attached. The handlers align local moods'
 * central units with their outputs, strip items made global from devices, add a default deny rule
 * per component, and track motor limit switches and ventilation sensors.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces.Fix;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.users;

namespace be.cyladex.nbtfile.doip;

public partial class DoipTableManager : IDoipTableManager, INotifyPropertyChanged, IDisposable
{
    /// <summary>
    /// Does nothing when DoipTable is null, so no handler is attached and none of the restore or
    /// Fix steps run.
    /// </summary>
    protected virtual void AfterDoipTableChange()
    {
        if (DoipTable == null) return;

        DoipTable.PropertyChanged += DoipTable_PropertyChanged;
        DoipTable.TunableWhites.CollectionChanged += TcDimmers_CollectionChanged;
        DoipTable.OutputInterfaces.CollectionChanged += Ointerfaces_CollectionChanged;
        DoipTable.InputInterfaces.CollectionChanged += Iinterfaces_CollectionChanged;
        DoipTable.UserTable.Users.CollectionChanged += Users_CollectionChanged;
        DoipTable.UserTable.Groups.CollectionChanged += Groups_CollectionChanged;
        DoipTable.GlobalAccessItems.CollectionChanged += GlobalAccessItems_CollectionChanged;
        DoipTable.PermmissionsTable.PermissionRules.CollectionChanged += PermissionRules_CollectionChanged;
        DoipTable.ClockLines.CollectionChanged += ClockLines_CollectionChanged;
        DoipTable.Localmoods.CollectionChanged += Localmoods_CollectionChanged;

        DoipTable.MotorFncs.CollectionChanged += MotorFncs_CollectionChanged;
        DoipTable.VentilationEngines.CollectionChanged += VentilationEngines_CollectionChanged;

        // Only input interfaces with TDS 12142 get an access-control subscription, and
        // BeforeDoipTableChange uses the same filter so that each subscription is removed again.
        // Each one is then replayed with Reset to process the controls it already holds.
        foreach (var x in DoipTable.InputInterfaces.Where(x => x.Value.GetTDS() == 12142).Select(x => new Tuple<int, InputInterface>(x.Key, x.Value)).ToList())
        {
            x.Item2.mAccesssControls.CollectionChanged += AccesssControls_CollectionChanged;
            AccesssControls_CollectionChanged(x.Item2.mAccesssControls, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        // The local-mood Reset branch casts sender to key/value pairs, so the collection itself
        // must be passed here, not this.
        Localmoods_CollectionChanged(DoipTable.Localmoods, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        Groups_CollectionChanged(DoipTable.UserTable.Groups, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));

        TcDimmers_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));

        RestoreGuiTables();
        SetCurveTypes();
        SetDefaultCoolHeatingMode();
        RestoreStartOffsets();
        RestoreSensorCount();


        CreatePortaEmail();

        // Only outputs whose kind is 239 are synchronized.
        foreach (var o in DoipTable.OutputInterfaces.Values.Where(x => x.GetKind() == 239))
            SynchronizeTds13621(o);

        // Each Fix call returns the table so that the next one can chain, and they run in the
        // order written. They come after the restore steps and before the service subscriptions
        // are synced.
        DoipTable
            .FixCtcTunableWhiteReferences()
            .FixAudioZoneAudioSourceLink()
            .FixSensorZoneRangeOverlapsBecauseOfAircoIp()
            .FixSensorMinimumMaxium(TdsInterfaceService)
            .FixFanCeilingSweepLevel()
            .FixActionOfAurusTemp();

        SynchronizeRequiredServiceSubscrpiptions();

    }

    /// <summary>
    /// Adds an email with Load 501 only when none exists, so loading the same table again does not
    /// create a duplicate.
    /// </summary>
    void CreatePortaEmail()
    {
        var portaEmail = DoipTable.Emails.Select(x => x.Value).Where(x => x.Load == 501).Any();
        if (!portaEmail)
        {
            var xx = CreateEmail(1);
            xx.Load = 501;
            xx.Name = "PORTA csv";
            AddEmail(xx);
        }
    }


    /// <summary>
    /// For Add and Replace, recomputes the central unit of each new mood. On Replace, if the
    /// address hash changed, every function set whose source address hashed to the old value takes
    /// the mood's Centrale. Reset does the same for every mood in sender without checking for a
    /// change. Any exception is caught and not rethrown, so updates made before the failure remain.
    /// </summary>
    void Localmoods_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        try
        {
            if (e.Action == NotifyCollectionChangedAction.Add || e.Action == NotifyCollectionChangedAction.Replace)
            {

                // Built only for Replace, the only action that reaches the loop that uses it.
                List<Tuple<TTFncSet, TTDevice>> allFunctionSets = null;
                if (e.Action == NotifyCollectionChangedAction.Replace)
                {
                    allFunctionSets = DoipTable.GetDevices<TTDevice>().SelectMany(x => x.GetAllFunctionSets().Select(y => new Tuple<TTFncSet, TTDevice>(y, x))).ToList();
                }

                foreach (var x in e.NewItems.OfType<Tuple<int, TTLocalMood>>().ToList())
                {
                    // The hash is taken before and after because CheckMultiCentralUnitLmd may
                    // rewrite Address.CentralUnit. Only a change in the hash triggers the
                    // propagation.
                    var oldHash = x.Item2.Address.GetHashCode();
                    CheckMultiCentralUnitLmd(x.Item2);
                    var newHash = x.Item2.Address.GetHashCode();
                    if (e.Action == NotifyCollectionChangedAction.Replace && oldHash != newHash)
                    {
                        foreach (var f in allFunctionSets)
                        {
                            if (oldHash == f.Item1.GetSourceAdres().GetHashCode())
                            {
                                f.Item1.Centrale = x.Item2.Centrale;
                                if (f.Item2.Fnc == 8)
                                {
                                    // A device with Fnc 8 is itself treated as a local mood.
                                    var re = new Tuple<int, TTLocalMood>(f.Item2.GetHashCode(), (TTLocalMood)(object)f.Item2);
                                    var l = new List<Tuple<int, TTLocalMood>>();
                                    l.Add(re);
                                    // Recurses with a Replace that carries the same tuple as both
                                    // new and old item. This recomputes that mood's central unit
                                    // and cascades further if its address changes in turn.
                                    Localmoods_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, new Tuple<int, TTLocalMood>(re.Item2.GetHashCode(), re.Item2), new Tuple<int, TTLocalMood>(re.Item2.GetHashCode(), re.Item2)));
                                }
                            }
                        }
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                var allFunctionSets = DoipTable.GetDevices<TTDevice>().SelectMany(x => x.GetAllFunctionSets().Select(y => new Tuple<TTFncSet, TTDevice>(y, x))).ToList();

                // Unlike Replace, each mood's function sets are updated even when its address hash
                // stays the same.
                foreach (var x in (IEnumerable<KeyValuePair<int, TTLocalMood>>)sender)
                {
                    var oldHash = x.Value.Address.GetHashCode();
                    CheckMultiCentralUnitLmd(x.Value);
                    var newHash = x.Value.Address.GetHashCode();
                    foreach (var f in allFunctionSets)
                    {
                        if (oldHash == f.Item1.GetSourceAdres().GetHashCode())
                        {
                            f.Item1.Centrale = x.Value.Centrale;
                            if (f.Item2.Fnc == 8)
                            {
                                var re = new Tuple<int, TTLocalMood>(f.Item2.GetHashCode(), (TTLocalMood)(object)f.Item2);
                                var l = new List<Tuple<int, TTLocalMood>>();
                                l.Add(re);
                                Localmoods_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, new Tuple<int, TTLocalMood>(re.Item2.GetHashCode(), re.Item2), new Tuple<int, TTLocalMood>(re.Item2.GetHashCode(), re.Item2)));
                            }
                        }
                    }
                }
            }
        }
        catch (Exception)
        {

        }
    }

    /// <summary>
    /// Gathers the distinct Centrale values of the mood's outputs that have a device. Outputs on
    /// centrales 2 and 2 set CentralUnit to 2; outputs on 1 and 3 set it to 0. When no output has a
    /// device, the address is left unchanged.
    /// </summary>
    void CheckMultiCentralUnitLmd(TTLocalMood lmd)
    {
        var i = lmd.mOutput.Where(x => x.HasDevice()).Select(x => x.Centrale).Distinct().ToList();
        if (i.Count > 1)
        {
            lmd.Address.CentralUnit = 0;
        }
        else if (i.Count == 1)
        {
            lmd.Address.CentralUnit = i.First();
        }
    }

    /// <summary>
    /// Only Add is handled. Removing a global item does not put it back on any device.
    /// </summary>
    void GlobalAccessItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.Action == NotifyCollectionChangedAction.Add)
        {
            foreach (var item in e.NewItems.OfType<Tuple<int, TTAccessControl.AccessItem>>().ToList())
            {
                foreach (var ac in DoipTable.GetDevices<TTAccessControl>())
                {
                    // An item made global is removed from every access-control device and its
                    // permission rules (those on the access control that held it, Padress) are
                    // dropped, so it is not held both globally and per device.
                    foreach (var ai in ac.AccessItems.Where(x => x.Equals(item.Item2)).ToList())
                        ac.AccessItems.Remove(ai);
                }

                foreach (var x in DoipTable.PermmissionsTable.PermissionRules.Where(x => x.Value.ComponentAddress.Equals(item.Item2.Padress)).ToList())
                {
                    DoipTable.PermmissionsTable.PermissionRules.Remove(x.Key);
                }
            }
        }
    }

    /// <summary>
    /// Stamps the table Id with the current Unix seconds on every change of any kind, so two
    /// changes within the same second give the same Id. On Add, each component address with no rule
    /// for group (249, 0), either in the batch or in the table, gets a Denied rule for that group.
    /// </summary>
    void PermissionRules_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        DoipTable.PermmissionsTable.Id = ulong.Parse(DateTimeOffset.Now.ToUnixTimeSeconds().ToString());
        if (e.Action == NotifyCollectionChangedAction.Add)
        {
            var newPermissions = new List<PermissionRule>();
            foreach (var newPermminion in e.NewItems.OfType<Tuple<int, PermissionRule>>().Select(x => x.Item2).GroupBy(x => x.ComponentAddress))
            {
                // For example, a batch adding two rules for component A gives one group. If
                // neither rule is for 249/0 and the table holds none for A, one Denied rule is
                // queued for A.
                if (newPermminion.Any(x => x.UserGroupId.mFnc == 249 && x.UserGroupId.mNr == 0))
                    continue;

                if (DoipTable.PermmissionsTable.PermissionRules.Any(x => x.Value.ComponentAddress.Equals(newPermminion.Key) && x.Value.UserGroupId.mFnc == 249 && x.Value.UserGroupId.mNr == 0))
                    continue;

                newPermissions.Add(new PermissionRule(new TTAdres(0, 249, 0), PermissionRule.Type.Denied, newPermminion.Key));
            }

            foreach (var newPermission in newPermissions)
            {
                // The rule's hash code is its key. Each Add re-enters this handler, but the new
                // item is itself a 249/0 rule, so its group is skipped and the recursion stops.
                DoipTable.PermmissionsTable.PermissionRules.Add(newPermission.GetHashCode(), newPermission);
            }
        }
    }

    /// <summary>
    /// Mirror of the subscriptions in AfterDoipTableChange. Does nothing when DoipTable is null.
    /// </summary>
    void BeforeDoipTableChange()
    {
        if (DoipTable == null) return;

        DoipTable.PropertyChanged -= DoipTable_PropertyChanged;
        DoipTable.TunableWhites.CollectionChanged -= TcDimmers_CollectionChanged;
        DoipTable.OutputInterfaces.CollectionChanged -= Ointerfaces_CollectionChanged;
        DoipTable.InputInterfaces.CollectionChanged -= Iinterfaces_CollectionChanged;
        DoipTable.UserTable.Users.CollectionChanged -= Users_CollectionChanged;
        DoipTable.UserTable.Groups.CollectionChanged -= Groups_CollectionChanged;
        DoipTable.GlobalAccessItems.CollectionChanged -= GlobalAccessItems_CollectionChanged;
        DoipTable.PermmissionsTable.PermissionRules.CollectionChanged -= PermissionRules_CollectionChanged;
        DoipTable.ClockLines.CollectionChanged -= ClockLines_CollectionChanged;
        DoipTable.Localmoods.CollectionChanged -= Localmoods_CollectionChanged;

        DoipTable.MotorFncs.CollectionChanged -= MotorFncs_CollectionChanged;
        DoipTable.VentilationEngines.CollectionChanged -= VentilationEngines_CollectionChanged;

        // Uses the same TDS 12142 filter as the subscription, so matching interfaces are detached.
        foreach (var x in DoipTable.InputInterfaces.Where(x => x.Value.GetTDS() == 12142).ToList())
            x.Value.mAccesssControls.CollectionChanged -= AccesssControls_CollectionChanged;
    }


    /// <summary>
    /// Keeps each motor's limit-switch link to its digital input and its property subscription in
    /// step with the collection. Replace is handled as Remove of the old items followed by Add of
    /// the new ones. Other actions, including Reset, are ignored.
    /// </summary>
    void MotorFncs_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.Action == NotifyCollectionChangedAction.Remove)
        {
            foreach (var x in e.OldItems.OfType<Tuple<int, TTMotorFnc>>().Select(x => x.Item2))
            {
                RemoteLimitSwithFromDigitalInput(x);
                x.PropertyChanged -= Motor_PropertyChanged;
            }
        }
        else if(e.Action == NotifyCollectionChangedAction.Add)
        {
            foreach (var x in e.NewItems.OfType<Tuple<int, TTMotorFnc>>().Select(x => x.Item2))
            {
                AddLimitSwithFromDigitalInput(x);
                x.PropertyChanged += Motor_PropertyChanged;
            }
        }
        else if (e.Action == NotifyCollectionChangedAction.Replace)
        {
            foreach (var x in e.OldItems.OfType<Tuple<int, TTMotorFnc>>().Select(x => x.Item2))
            {
                RemoteLimitSwithFromDigitalInput(x);
                x.PropertyChanged -= Motor_PropertyChanged;
            }

            foreach (var x in e.NewItems.OfType<Tuple<int, TTMotorFnc>>().Select(x => x.Item2))
            {
                AddLimitSwithFromDigitalInput(x);
                x.PropertyChanged += Motor_PropertyChanged;
            }
        }
    }

    /// <summary>
    /// Only the two limit-switch properties re-run the link. The cast to TTMotorBase assumes that
    /// only motors raise this event.
    /// </summary>
    void Motor_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if(e.PropertyName != "LimitSwitchZero" && e.PropertyName != "LimitSwitchHundred")
            return;

        AddLimitSwithFromDigitalInput((TTMotorBase)sender);
    }

    /// <summary>
    /// Handles only Remove: the removed engine's air-quality sensor is dropped from Sensors by the
    /// hash of its source address, which is the key it was stored under.
    /// </summary>
    void VentilationEngines_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.Action == NotifyCollectionChangedAction.Remove)
        {
            foreach (var x in e.OldItems.OfType<Tuple<int, TTVentilationEngine>>().Select(x => x.Item2))
            {
                DoipTable.Sensors.Remove(x.AirQualitySensor.GetSourceAdres().GetHashCode());
            }
        }
    }
}
