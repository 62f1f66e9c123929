/*
 * Builds the per-central-unit reference tree shown in a TreeView, with one top-level category node
 * per kind of item: relays, dimmers, tunable whites, RGBs, motors, fancoils, sensors, audio,
 * charge points, inverters, flags, ventilation, regimes, buzzers/displays, messages, alarms,
 * e-mails and others. Each item gets a child node labelled by DoipTable.GetDisplayString, and in
 * most categories an int[] Tag whose element [1] is the load number. ZoekFunctie is then called
 * with a function code and that load, and the same notUsed, noOutputs and cash collections are
 * threaded through every call. Category order in the tree is the order of the Add calls below.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using be.cyladex.guitable.guitable;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.nbtbase;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormMain : Form
    {
        #region "Iface List"

        /// <summary>
        /// Appends category nodes to trView without clearing it, so callers wanting a fresh tree
        /// must empty it first. cen selects the central unit for the collections that are filtered
        /// on it. notUsed, noOutputs and cash are not read here; they are handed unchanged to
        /// ZoekFunctie, FillDevHList and AddSunAndWindNode, while AddToNotUsed also writes to
        /// notUsed.
        /// </summary>
        public void FillHList(int cen, TreeView trView,
            SortedList<int, List<int>> notUsed,
            SortedList<int, List<int>> noOutputs,
            Dictionary<TTAdres, TreeNode> cash)
        {
            // Short-name table fetched once; FncShort entries by function code become label
            // prefixes for regimes, buzzers, messages, alarms, e-mails and others.
            ShortNames shNames = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames;

            // Relay category is added to the tree even when no relay qualifies, so it may stay
            // empty.
            var relNode = new TreeNode(RsmText.GetString("LIST_REL"));

            trView.Nodes.Add(relNode);

            // Relays are taken from output interfaces on central unit cen only. A relay is skipped
            // when its name is empty, when its interface kind casts to 249 and the relay's Option
            // is set, or when the interface reports itself as a special relay interface.
            foreach (OutputInterface localInterface in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces.Values
                )
                if (localInterface.BusAddress.CentralUnit == cen)
                    foreach (KeyValuePair<int, TTRelay> localRelay in localInterface.mRelays)
                        if (!localRelay.Value.Name.Equals("") &&
                            !((int)localInterface.Kind == 249 && localRelay.Value.Option) && !localInterface.IsSpecialRelayInterface())
                        {
                            // The trailing 0, 0 are the image and selected-image indexes; sensors,
                            // messages, alarms, e-mails and others use 2, 2 instead.
                            var node = new TreeNode(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(localRelay.Value, true, true), 0, 0);

                            var load = localRelay.Value.Load;
                            // Relay Tags hold two elements (code 1 and load), unlike the
                            // three-element Tags of later categories; only element [1] is read in
                            // this method.
                            node.Tag = new[]
                            {
                                1,
                                load
                            };

                            // Sorted insert: the new node goes before the first existing child
                            // whose Tag[1] is greater than or equal to load, so children stay in
                            // ascending load order. Example: existing loads 3, 7, 9 and new load 7
                            // gives index 1, ahead of the older 7. The cast requires every child
                            // of relNode to carry an int[] Tag, which holds because only this loop
                            // adds children to it.
                            bool found = false;
                            for (int i = 0; i < relNode.GetNodeCount(false); i++)
                            {
                                if (((int[])relNode.Nodes[i].Tag)[1] >= load)
                                {
                                    found = true;
                                    relNode.Nodes.Insert(i, node);
                                    break;
                                }
                            }

                            // No child had a load at least as large (or the category was empty),
                            // so the node belongs at the end.
                            if (!found)
                            {
                                relNode.Nodes.Add(node);
                            }

                            // Searches with function code 1 and this relay's load, passing its
                            // icon and room; results hang off node.
                            ZoekFunctie(1, load, 0, localRelay.Value.Icon, localRelay.Value.Room,
                                node, localInterface.BusAddress.CentralUnit, notUsed, noOutputs, cash);
                        }

            // Dimmers from output interfaces and dimmers exposed by DimmerInteface input
            // interfaces share this one node and one sorted order.
            var dimNode = new TreeNode(RsmText.GetString("LIST_DIM"));
            trView.Nodes.Add(dimNode);

            // DimCount > 0 skips interfaces with no dimmers before touching mDimmers.
            foreach (OutputInterface localInterface in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces.Values)
                if (localInterface.DimCount > 0 && localInterface.BusAddress.CentralUnit == cen)
                    foreach (KeyValuePair<int, TTDimmer> localDimmer in localInterface.mDimmers)
                        if (!localDimmer.Value.Name.Equals(""))
                        {
                            var node = new TreeNode(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(localDimmer.Value, true, true), 0, 0);
                            var load = localDimmer.Value.Load;
                            node.Tag = new[]
                            {
                                2,
                                load
                            };

                            bool found = false;
                            for (int i = 0; i < dimNode.GetNodeCount(false); i++)
                            {
                                if (((int[])dimNode.Nodes[i].Tag)[1] >= load)
                                {
                                    found = true;
                                    dimNode.Nodes.Insert(i, node);
                                    break;
                                }
                            }

                            if (!found)
                            {
                                dimNode.Nodes.Add(node);
                            }

                            ZoekFunctie(2, load, 0, localDimmer.Value.Icon, localDimmer.Value.Room,
                                node, localInterface.BusAddress.CentralUnit, notUsed, noOutputs, cash);
                        }

            // Input interfaces contribute only when they are DimmerInteface; the pattern variable
            // dm supplies GetDimmers.
            foreach (InputInterface localInterface in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values
                )
                if (localInterface is DimmerInteface dm)
                    if (localInterface.BusAddress.CentralUnit == cen)
                        foreach (TTDimmer localDimmer in dm.GetDimmers())
                            if (!localDimmer.Name.Equals(""))
                            {
                                var node = new TreeNode(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(localDimmer, true, true), 0, 0);

                                var load = localDimmer.Load;
                                node.Tag = new[]
                                {
                                    2,
                                    load
                                };

                                // Same ascending-load insert as for output dimmers, so
                                // input-interface dimmers interleave with them by load rather than
                                // following them.
                                bool found = false;
                                for (int i = 0; i < dimNode.GetNodeCount(false); i++)
                                {
                                    if (((int[])dimNode.Nodes[i].Tag)[1] >= load)
                                    {
                                        found = true;
                                        dimNode.Nodes.Insert(i, node);
                                        break;
                                    }
                                }

                                if (!found)
                                {
                                    dimNode.Nodes.Add(node);
                                }

                                ZoekFunctie(2, load, 0, localDimmer.Icon, localDimmer.Room,
                                    node, localInterface.BusAddress.CentralUnit, notUsed, noOutputs, cash);
                            }

            // Tunable whites come straight from DoipTable.TunableWhites with no check against cen.
            // Each entry's own Centrale is stored as Tag[2] and passed to ZoekFunctie.
            var tcNode = new TreeNode(RsmText.GetString("LIST_TW"));
            trView.Nodes.Add(tcNode);

            foreach (TTCDimmerBase ttcDimmerBase in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TunableWhites.Values
                )
                if (!ttcDimmerBase.Name.Equals(""))
                {
                    // Tag codes: 220 for tunable white, 217 for RGB. The same number is used as
                    // the ZoekFunctie function code.
                    var node = new TreeNode(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(ttcDimmerBase, true, true), 0, 0)
                    {
                        Tag = new[]
                        {
                            220,
                            ttcDimmerBase.Load,
                            ttcDimmerBase.Centrale
                        }
                    };

                    // Same ascending-load insert, comparing against the entry's Load directly.
                    bool found = false;
                    for (int i = 0; i < tcNode.GetNodeCount(false); i++)
                    {
                        if (((int[])tcNode.Nodes[i].Tag)[1] >= ttcDimmerBase.Load)
                        {
                            found = true;
                            tcNode.Nodes.Insert(i, node);
                            break;
                        }
                    }

                    if (!found)
                    {
                        tcNode.Nodes.Add(node);
                    }

                    ZoekFunctie(220, ttcDimmerBase.Load, 0, ttcDimmerBase.Icon, ttcDimmerBase.Room,
                        node, ttcDimmerBase.Centrale, notUsed, noOutputs, cash);
                }

            // RGBs mirror the tunable-white block: no cen check, and each entry's Centrale is
            // used.
            var rgbNode = new TreeNode(RsmText.GetString("LIST_RGB"));
            trView.Nodes.Add(rgbNode);

            foreach (TTRGBDimmerBase ttrgbDimmerBase in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rgbs.Values
                )
                if (!ttrgbDimmerBase.Name.Equals(""))
                {
                    var node = new TreeNode(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(ttrgbDimmerBase, true, true), 0, 0)
                    {
                        Tag = new[]
                        {
                            217,
                            ttrgbDimmerBase.Load,
                            ttrgbDimmerBase.Centrale
                        }
                    };

                    bool found = false;
                    for (int i = 0; i < rgbNode.GetNodeCount(false); i++)
                    {
                        if (((int[])rgbNode.Nodes[i].Tag)[1] >= ttrgbDimmerBase.Load)
                        {
                            found = true;
                            rgbNode.Nodes.Insert(i, node);
                            break;
                        }
                    }

                    if (!found)
                    {
                        rgbNode.Nodes.Add(node);
                    }

                    ZoekFunctie(217, ttrgbDimmerBase.Load, 0, ttrgbDimmerBase.Icon, ttrgbDimmerBase.Room,
                        node, ttrgbDimmerBase.Centrale, notUsed, noOutputs, cash);
                }

            // Motors from output interfaces and motor functions share this node, interleaved by
            // load.
            var motNode = new TreeNode(RsmText.GetString("LIST_MOTOR"));
            trView.Nodes.Add(motNode);

            // MotCount > 0 skips interfaces without motors; cen is checked on the interface's bus
            // address.
            foreach (OutputInterface localInterface in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces.Values)
                if (localInterface.MotCount > 0 && localInterface.BusAddress.CentralUnit == cen)
                    foreach (KeyValuePair<int, TTMotor> value in localInterface.mMotors)
                        if (!value.Value.Name.Equals(""))
                        {
                            var node = new TreeNode(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(value.Value, true, true), 0, 0);

                            var load = value.Value.Load;
                            // Motor Tags add the interface's central unit as element [2].
                            node.Tag = new[]
                            {
                                6,
                                load,
                                localInterface.BusAddress.CentralUnit
                            };

                            bool found = false;
                            for (int i = 0; i < motNode.GetNodeCount(false); i++)
                            {
                                if (((int[])motNode.Nodes[i].Tag)[1] >= load)
                                {
                                    found = true;
                                    motNode.Nodes.Insert(i, node);
                                    break;
                                }
                            }

                            if (!found)
                            {
                                motNode.Nodes.Add(node);
                            }

                            ZoekFunctie(6, load, 0, value.Value.Icon, value.Value.Room,
                                node, localInterface.BusAddress.CentralUnit, notUsed, noOutputs, cash);

                            // After ZoekFunctie, AddSunAndWindNode receives the motor and its node
                            // plus notUsed and noOutputs, but not cash.
                            AddSunAndWindNode(value.Value, node, notUsed, noOutputs);
                        }

            // Motor functions are filtered on their own address's central unit and a non-empty
            // name.
            foreach (TTMotorFnc motorFnc in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.MotorFncs.Values
                )
                if (motorFnc.Address.CentralUnit == cen && !motorFnc.Name.Equals(""))
                {
                    var node = new TreeNode(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(motorFnc, true, true), 0, 0);

                    // For motor functions the address number mNr serves as the load, both as sort
                    // key and as the ZoekFunctie lookup number.
                    var load = motorFnc.Address.mNr;
                    node.Tag = new[]
                    {
                        6,
                        load,
                        motorFnc.Address.CentralUnit
                    };

                    bool found = false;
                    for (int i = 0; i < motNode.GetNodeCount(false); i++)
                    {
                        if (((int[])motNode.Nodes[i].Tag)[1] >= load)
                        {
                            found = true;
                            motNode.Nodes.Insert(i, node);
                            break;
                        }
                    }

                    if (!found)
                    {
                        motNode.Nodes.Add(node);
                    }

                    ZoekFunctie(6, load, 0, motorFnc.Icon, motorFnc.Room, node,
                        motorFnc.Address.CentralUnit, notUsed, noOutputs, cash);

                    AddSunAndWindNode(motorFnc, node, notUsed, noOutputs);
                }

            // Fancoil devices are filled by FillDevHList first. The category node is attached only
            // if it then has children, at this point in the order.
            var fanNode = new TreeNode(RsmText.GetString("LIST_FANCOIL"));
            FillDevHList(
                WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTDevice>(Functions.RVVaux_Function, false),
                Functions.RVVaux_Function, cen, fanNode, notUsed,
                noOutputs, cash);

            if (fanNode.Nodes.Count > 0)
            {
                trView.Nodes.Add(fanNode);
            }

            // Sensors are appended in list order with no sorted insert. Their Tag's first element
            // is the sensor's own Fnc value rather than a fixed code.
            var SenNode = new TreeNode(RsmText.GetString("LIST_SENSOR"));
            trView.Nodes.Add(SenNode);
            foreach (KeyValuePair<int, TTSensor> pair in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTSensor>(Functions.Sensor_Function, false))
            {
                var sen = pair.Value;
                if (sen.Centrale == cen)
                {
                    var node = new TreeNode(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(sen, true, true), 2, 2)
                    {
                        Tag = new int[]
                        {
                            sen.Fnc,
                            sen.Load,
                            sen.Centrale
                        }
                    };

                    SenNode.Nodes.Add(node);
                    // Each sensor is searched under eight fixed function codes in turn, all with
                    // the sensor's load and Centrale. Matches for every code land under the same
                    // node in call order.
                    ZoekFunctie(21, sen.Load, 0, node, sen.Centrale, notUsed, noOutputs, cash);
                    ZoekFunctie(22, sen.Load, 0, node, sen.Centrale, notUsed, noOutputs, cash);
                    ZoekFunctie(23, sen.Load, 0, node, sen.Centrale, notUsed, noOutputs, cash);
                    ZoekFunctie(24, sen.Load, 0, node, sen.Centrale, notUsed, noOutputs, cash);
                    ZoekFunctie(25, sen.Load, 0, node, sen.Centrale, notUsed, noOutputs, cash);
                    ZoekFunctie(26, sen.Load, 0, node, sen.Centrale, notUsed, noOutputs, cash);
                    ZoekFunctie(20, sen.Load, 0, node, sen.Centrale, notUsed, noOutputs, cash);
                    ZoekFunctie(65, sen.Load, 0, node, sen.Centrale, notUsed, noOutputs, cash);
                }
            }

            // Audio zones have no Tag and are appended unsorted; only zones whose Centrale equals
            // cen are listed.
            var audNode = new TreeNode(RsmText.GetString("LIST_AUDIO"));
            trView.Nodes.Add(audNode);
            foreach (var aud in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTAudioZone>(Functions.AudioZone, false).Select(x => x.Value))
            {
                if (aud.Centrale == cen)
                {
                    var node = new TreeNode(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(aud, true, true), 0, 0);
                    audNode.Nodes.Add(node);
                    // Twenty-four fixed function codes are searched for each zone, all keyed on
                    // the zone's load; results stack under one node in call order.
                    ZoekFunctie(32, aud.Load, 0, node, aud.Centrale, notUsed, noOutputs, cash);
                    ZoekFunctie(33, aud.Load, 0, node, aud.Centrale, notUsed, noOutputs, cash);
                    ZoekFunctie(34, aud.Load, 0, node, aud.Centrale, notUsed, noOutputs, cash);
                    ZoekFunctie(36, aud.Load, 0, node, aud.Centrale, notUsed, noOutputs, cash);
                    ZoekFunctie(37, aud.Load, 0, node, aud.Centrale, notUsed, noOutputs, cash);
                    ZoekFunctie(38, aud.Load, 0, node, aud.Centrale, notUsed, noOutputs, cash);
                    ZoekFunctie(39, aud.Load, 0, node, aud.Centrale, notUsed, noOutputs, cash);
                    ZoekFunctie(40, aud.Load, 0, node, aud.Centrale, notUsed, noOutputs, cash);
                    ZoekFunctie(41, aud.Load, 0, node, aud.Centrale, notUsed, noOutputs, cash);
                    ZoekFunctie(42, aud.Load, 0, node, aud.Centrale, notUsed, noOutputs, cash);
                    ZoekFunctie(71, aud.Load, 0, node, aud.Centrale, notUsed, noOutputs, cash);
                    ZoekFunctie(72, aud.Load, 0, node, aud.Centrale, notUsed, noOutputs, cash);
                    ZoekFunctie(73, aud.Load, 0, node, aud.Centrale, notUsed, noOutputs, cash);
                    ZoekFunctie(46, aud.Load, 0, node, aud.Centrale, notUsed, noOutputs, cash);
                    ZoekFunctie(91, aud.Load, 0, node, aud.Centrale, notUsed, noOutputs, cash);
                    ZoekFunctie(92, aud.Load, 0, node, aud.Centrale, notUsed, noOutputs, cash);
                    ZoekFunctie(93, aud.Load, 0, node, aud.Centrale, notUsed, noOutputs, cash);
                    ZoekFunctie(94, aud.Load, 0, node, aud.Centrale, notUsed, noOutputs, cash);
                    ZoekFunctie(95, aud.Load, 0, node, aud.Centrale, notUsed, noOutputs, cash);
                    ZoekFunctie(96, aud.Load, 0, node, aud.Centrale, notUsed, noOutputs, cash);
                    ZoekFunctie(97, aud.Load, 0, node, aud.Centrale, notUsed, noOutputs, cash);
                    ZoekFunctie(44, aud.Load, 0, node, aud.Centrale, notUsed, noOutputs, cash);
                    ZoekFunctie(31, aud.Load, 0, node, aud.Centrale, notUsed, noOutputs, cash);
                    ZoekFunctie(66, aud.Load, 0, node, aud.Centrale, notUsed, noOutputs, cash);
                }
            }

            // Charge points, like fancoils, are attached only when FillDevHList produced children.
            var chargingpointsNode = new TreeNode(RsmText.GetString("LIST_CHARGEPOINT"));
            FillDevHList(
                WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTDevice>(Functions.ChargingPoints, false),
                Functions.ChargingPoints, cen, chargingpointsNode, notUsed,
                noOutputs, cash);
            if (chargingpointsNode.Nodes.Count > 0)
            {
                trView.Nodes.Add(chargingpointsNode);
            }
            // PV and battery smart-power devices are both filled into the one inverter node, PV
            // first. The node is attached only if either call added children.
            var invertorNode = new TreeNode(RsmText.GetString("LIST_INVERTORS"));
            FillDevHList(
                WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTDevice>(Functions.PVSmartPower, false), Functions.PVSmartPower,
                cen, invertorNode, notUsed, noOutputs, cash);

            FillDevHList(
                WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTDevice>(Functions.BattSmartPower, false), Functions.BattSmartPower,
                cen, invertorNode, notUsed, noOutputs, cash);

            if (invertorNode.Nodes.Count > 0)
            {
                trView.Nodes.Add(invertorNode);
            }

            // Flag (push-function) devices are filled the same way, but the node is added
            // unconditionally, so it can appear empty.
            var FlagNode = new TreeNode(RsmText.GetString("LIST_FLAG"));
            FillDevHList(
                WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTDevice>(Functions.PushFunction, false), Functions.PushFunction,
                cen, FlagNode, notUsed, noOutputs, cash);

            trView.Nodes.Add(FlagNode);

            // Ventilation entries from input interfaces and fans share this node and its
            // ascending-load order.
            var VentNode = new TreeNode(RsmText.GetString("LIST_VENTILATIONS"));
            trView.Nodes.Add(VentNode);
            foreach (InputInterface localInterface in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values
                )
                if (localInterface.BusAddress.CentralUnit == cen)
                    foreach (KeyValuePair<int, TTVentilation> ventilation in localInterface.mVentilation)
                        if (!ventilation.Value.Name.Equals(""))
                        {
                            var node = new TreeNode(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(ventilation.Value, true, true), 0, 0);

                            var load = ventilation.Value.Load;
                            // Ventilation Tags use code 33 and the entry's Centrale, while
                            // ZoekFunctie gets the interface's central unit.
                            node.Tag = new[]
                            {
                                33,
                                load,
                                ventilation.Value.Centrale
                            };

                            bool found = false;
                            for (int i = 0; i < VentNode.GetNodeCount(false); i++)
                            {
                                if (((int[])VentNode.Nodes[i].Tag)[1] >= load)
                                {
                                    found = true;
                                    VentNode.Nodes.Insert(i, node);
                                    break;
                                }
                            }

                            if (!found)
                            {
                                VentNode.Nodes.Add(node);
                            }

                            ZoekFunctie(33, load, 0, ventilation.Value.Icon, ventilation.Value.Room,
                                node, localInterface.BusAddress.CentralUnit, notUsed, noOutputs, cash);
                        }

            // Fans are not filtered on cen. Tag[2] takes fan.Centrale, while the ZoekFunctie call
            // below passes fan.Address.CentralUnit.
            foreach (TTFan fan in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTFan>(Functions.Fan, false).Select(x => x.Value)
                )
                if (!fan.Name.Equals(""))
                {
                    var node = new TreeNode(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(fan, true, true), 0, 0);
                    var load = fan.Load;
                    node.Tag = new[]
                    {
                        19,
                        load,
                        fan.Centrale
                    };

                    bool found = false;
                    for (int i = 0; i < VentNode.GetNodeCount(false); i++)
                    {
                        if (((int[])VentNode.Nodes[i].Tag)[1] >= load)
                        {
                            found = true;
                            VentNode.Nodes.Insert(i, node);
                            break;
                        }
                    }

                    if (!found)
                    {
                        VentNode.Nodes.Add(node);
                    }

                    ZoekFunctie(19, load, 0, fan.Icon, fan.Room,
                        node, fan.Address.CentralUnit, notUsed, noOutputs, cash);
                }

            // Every regime is listed regardless of central unit. Nodes get no Tag and are labelled
            // with short name 14 plus the address display string.
            var regimesNode = new TreeNode(RsmText.GetString("LIST_REGIMES"));
            trView.Nodes.Add(regimesNode);
            foreach (TTAdres ttAdres in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Regimes.Values.Select(x => x.Address)
                )
            {
                var node = new TreeNode(shNames.FncShort[14] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(ttAdres, false, true), 0, 0);
                regimesNode.Nodes.Add(node);
                // Regimes pass -1 as central unit to ZoekFunctie, as do audio sources and other
                // devices below.
                ZoekFunctie(14, ttAdres.mNr, 0, node, -1, notUsed, noOutputs, cash);
            }

            // One parent node is made for each input interface on cen, and one for each qualifying
            // GUI. Buzzer and display references are gathered beneath each parent.
            var BuzzerNode = new TreeNode(RsmText.GetString("BUZ_DISP"));
            trView.Nodes.Add(BuzzerNode);

            // The interfaces are reached by index through Values so the same interface can be
            // reread several times in the body; the collection must not change while this loop
            // runs.
            for (int uitInterfaceIndex = 0; uitInterfaceIndex < WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Count; ++uitInterfaceIndex)
            {
                if (WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values[uitInterfaceIndex].BusAddress.CentralUnit == cen)
                {
                    var parentNode =
                        new TreeNode(shNames.FncShort[100] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values[uitInterfaceIndex].Name,
                            0, 0);
                    BuzzerNode.Nodes.Add(parentNode);
                    // Each buzzer is searched under its own Fnc and Load, so several function
                    // codes may appear under one interface.
                    foreach (KeyValuePair<int, TTBuzzer> buzzer in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values[uitInterfaceIndex].mBuzzers)
                    {
                        ZoekFunctie(buzzer.Value.Fnc, buzzer.Value.Load, 0, parentNode,
                            buzzer.Value.Centrale, notUsed, noOutputs, cash);
                    }

                    // The interface itself is then searched under code 100 using its address
                    // number, with the bus central unit.
                    ZoekFunctie(100, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values[uitInterfaceIndex].Address.mNr, 0, parentNode,
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values[uitInterfaceIndex].BusAddress.CentralUnit, notUsed, noOutputs,
                        cash);
                    // For interfaces whose Kind is AURUS_TFTOPT_ADDITION or casts to 260, or that
                    // are AURUS_OLED_BASE, the first display in mDisplays is searched too. First
                    // throws InvalidOperationException if mDisplays is empty, so these kinds must
                    // carry at least one display.
                    if (WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values[uitInterfaceIndex].Kind == Interfaces.AURUS_TFTOPT_ADDITION || WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values[uitInterfaceIndex] is AURUS_OLED_BASE || (int)WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values[uitInterfaceIndex].Kind == 260)
                    {
                        var dsp = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values[uitInterfaceIndex].mDisplays.Values.First();
                        ZoekFunctie(dsp.Fnc, dsp.Load, 0, parentNode,
                            dsp.Centrale, notUsed, noOutputs, cash);
                    }
                }
            }

            // GUIs are included only when TDS equals 15105. They are searched under codes 100 and
            // 216 by address number, with central unit 0 and no cen check.
            foreach (var gui in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis)
            {
                if (gui.Value.TDS == 15105)
                {
                    var parentNode =
                        new TreeNode(shNames.FncShort[100] + " " + gui.Value.GetName(),
                            0, 0);
                    BuzzerNode.Nodes.Add(parentNode);

                    ZoekFunctie(100, gui.Value.Address.mNr, 0, parentNode,
                        0, notUsed, noOutputs, cash);

                    ZoekFunctie(216, gui.Value.Address.mNr, 0, parentNode,
                        0, notUsed, noOutputs, cash);
                }
            }

            // RemoveEmptyNodes runs after interfaces and GUIs are both added, so it sees every
            // parent created above.
            RemoveEmptyNodes(BuzzerNode);

            // Messages, alarms and e-mails use labels from RsmPS instead of RsmText. Each lists
            // every entry without a cen check and passes the entry's own Centrale.
            var MSGNode = new TreeNode(RsmPS.GetString("IDS_Messages"));
            trView.Nodes.Add(MSGNode);
            foreach (TTMessage ttMessage in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Messages.Values)
            {
                var node = new TreeNode(shNames.FncShort[54] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(ttMessage.Address, false, true), 2, 2)
                {
                    Tag = new[]
                    {
                        54,
                        ttMessage.Load,
                        ttMessage.Centrale
                    }
                };
                MSGNode.Nodes.Add(node);
                ZoekFunctie(54, ttMessage.Load, 0, node, ttMessage.Centrale, notUsed, noOutputs, cash);
                // Node.Nodes.Count is checked right after ZoekFunctie, so a message with no
                // children found is recorded in notUsed under code 54. The key is the address's
                // GetHashCode value.
                if (node.Nodes.Count == 0)
                {
                    AddToNotUsed(54, ttMessage.Address.GetHashCode(), notUsed);
                }
            }

            // RemoveEmptyNodes is called only after the loop, so the empty-child check above still
            // sees the nodes before any removal.
            RemoveEmptyNodes(MSGNode);

            var AlarNode = new TreeNode(RsmPS.GetString("IDS_Alarms"));
            trView.Nodes.Add(AlarNode);
            foreach (TTAlarm ttAlarm in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Alarms.Values)
            {
                var node = new TreeNode(shNames.FncShort[59] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(ttAlarm.Address, false, true), 2, 2)
                {
                    Tag = new[]
                    {
                        59,
                        ttAlarm.Load,
                        ttAlarm.Centrale
                    }
                };
                AlarNode.Nodes.Add(node);
                ZoekFunctie(59, ttAlarm.Load, 0, node, ttAlarm.Centrale, notUsed, noOutputs, cash);

                // An alarm with no children after the search is recorded in notUsed under code 59,
                // keyed by its address hash.
                if (node.Nodes.Count == 0)
                {
                    AddToNotUsed(59, ttAlarm.Address.GetHashCode(), notUsed);
                }
            }

            RemoveEmptyNodes(AlarNode);

            var MailNode = new TreeNode(RsmPS.GetString("IDS_Emails"));
            trView.Nodes.Add(MailNode);
            // Only e-mails with Load up to and including 500 are listed. ToList copies the
            // filtered set before the loop runs.
            foreach (TTEmail ttEmail in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Emails.Values.Where(x =>
                x.Load <= 500).ToList())
            {
                var node = new TreeNode(shNames.FncShort[62] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(ttEmail.Address, false, true),
                    2, 2)
                {
                    Tag = new[]
                    {
                        62,
                        ttEmail.Load,
                        ttEmail.Centrale
                    }
                };
                MailNode.Nodes.Add(node);
                ZoekFunctie(62, ttEmail.Load, 0, node, ttEmail.Centrale, notUsed, noOutputs, cash);

                // An e-mail with no children after the search is recorded in notUsed under code
                // 62, keyed by its address hash.
                if (node.Nodes.Count == 0)
                {
                    AddToNotUsed(62, ttEmail.Address.GetHashCode(), notUsed);
                }
            }

            RemoveEmptyNodes(MailNode);

            // The Others node collects audio sources (code 119) and other devices (code 129). Both
            // are appended unsorted, taken without a cen check, and searched with central unit -1.
            var OtherNode = new TreeNode(RsmText.GetString("Others"));
            trView.Nodes.Add(OtherNode);

            foreach (var audioSourcePair in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTAudioSource>(Functions.AudioSource, false))
            {
                var node = new TreeNode(shNames.FncShort[119] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(audioSourcePair.Value, false, true),
                    2, 2)
                {
                    Tag = new[]
                    {
                        119,
                        audioSourcePair.Value.Load,
                        audioSourcePair.Value.Centrale
                    }
                };

                OtherNode.Nodes.Add(node);
                ZoekFunctie(119, audioSourcePair.Value.Load, 0, node, -1, notUsed, noOutputs, cash);
            }

            foreach (var otherPair in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTOtherDevice>(Functions.OtherDevice, false))
            {
                var node = new TreeNode(shNames.FncShort[129] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(otherPair.Value, false, true),
                    2, 2)
                {
                    Tag = new[]
                    {
                        129,
                        otherPair.Value.Load,
                        otherPair.Value.Centrale
                    }
                };

                OtherNode.Nodes.Add(node);
                ZoekFunctie(129, otherPair.Value.Load, 0, node, -1, notUsed, noOutputs, cash);
            }

            // Last step; RemoveEmptyNodes runs on Others after both its source lists have been
            // added.
            RemoveEmptyNodes(OtherNode);
        }

        #endregion

    }
}
