/*
 * Builds, under a tree node, the chain of items in the current workspace table that refer to one
 * output address, given as central unit, function code and load. The single method scans the table
 * collections in a fixed order and adds a node tagged with an int array for every match. For most
 * matches it then starts a nested search from that node, with the depth raised by one. Across one
 * search it shares the visit counts in mZoekFuncties, the heading in mMainNodeText, the flags
 * mOverFlowError and mSearchError, and the caller's notUsed, noOutputs and cachedResults
 * collections. A call with steps 0 must open each search, because only that call resets the visit
 * counts and the heading.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.devices;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.buttons;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Adds to trnode one child for every item in the table that refers to the output (cen,
        /// fnc, ld). Most children are then searched the same way, to find what refers to them in
        /// turn. steps is the depth below the root and is 0 for the root call. The explicit central
        /// checks treat a cen of -1 as any central unit; the display-key
        /// checks have no such case. Every item found as a referrer leaves noOutputs, and notUsed
        /// gains each referrer whose own subtree stays empty. cachedResults maps an already
        /// expanded address to its node and is shared by the whole search. Any exception ends the
        /// search at this level without a message, and nodes already added stay in the tree.
        /// </summary>
        public void ZoekFunctieInFunctions(int fnc, int ld, int steps, int icon, int room, TreeNode trnode, int cen, SortedList<int, List<int>> notUsed, SortedList<int, List<int>> noOutputs, Dictionary<TTAdres, TreeNode> cachedResults)
        {
            // The short-name table supplies the text prefix of each referrer node, indexed by the
            // same code that goes into the node's tag. It is read before the try block, so an
            // exception while reaching the workspace table here goes to the caller instead of
            // being swallowed by the empty catch at the end.
            ShortNames lShortNames = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames;

            // Everything from here on runs inside one try block with an empty catch. The first
            // exception stops the remaining collection scans at this level, but the nodes, cache
            // entries and noOutputs or notUsed changes made before it stay in place.
            try
            {
                if (steps == 0)
                {
                    // Depth 0 starts a new search. The visit counts are cleared and the heading
                    // for the cycle message is taken from trnode and its parent, so the root node
                    // must have a parent.
                    mZoekFuncties.Clear();
                    mMainNodeText = trnode.Parent.Text + ", " + trnode.Text;
                }
                // The key packs function and load: fnc 2 with ld 5 gives 2 * 65535 + 5 = 131075.
                int lKey = fnc * 65535 + ld;
                if (!mZoekFuncties.ContainsKey(lKey))
                {
                    // The third slot counts repeat visits, and a first visit stores 0. Any value
                    // above 0 means the same function was reached again in this search, and only
                    // those entries appear in the cycle message.
                    mZoekFuncties.Add(fnc * 65535 + ld, new[] {fnc, ld, 0});
                }
                else
                {
                    // The dictionary holds a reference to the int array, so incrementing the
                    // element updates the stored entry directly. Reaching function 2 with load 5 a
                    // third time turns {2, 5, 1} into {2, 5, 2}.
                    ++mZoekFuncties[lKey][2];
                }

                // Every nested call below receives this raised value, so the children of the root
                // call get 1, their children get 2, and so on. A call made with steps 20 becomes
                // 21 here and takes the red branch. A call made with 30 becomes 31 and stops.
                ++steps;
                // From depth 21 to 30 the node is coloured red and the search goes on. Past 30 the
                // branch stops. The visit above has already been counted at that point.
                if (steps > 20)
                {
                    // This flag is only set in this method, never cleared. Once any branch of any
                    // search passes depth 20, it stays true for whatever reads it later.
                    mOverFlowError = true;
                    if (steps > 30)
                    {
                        // mSearchError flips on every return past depth 30 and is not reset when a
                        // new search starts at depth 0. Successive hits past 30 therefore
                        // alternate between showing the message and returning silently.
                        if (mSearchError)
                        {
                            mSearchError = false;
                            return;
                        }
                        mSearchError = true;
                        // The message builds its own ShortNames instance instead of using
                        // lShortNames, and indexes its FncShort by the function code stored in
                        // each visit entry.
                        var lShortNames2 = new ShortNames();
                        // The heading saved at depth 0 opens the message. Each function with
                        // repeat visits then adds one line with its short name and display string.
                        string lCyclicFunctions = mMainNodeText + "\n";
                        // SortedList keeps its keys in order, so the message lists functions by
                        // code and then by load.
                        for (int i = 0; i < mZoekFuncties.Count; ++i)
                        {
                            // Each entry holds {function, load, repeat count}. An entry {2, 5, 2}
                            // is listed, while an entry {7, 1, 0} was reached only once and is
                            // left out.
                            int[] lFncs = mZoekFuncties.Values[i];
                            if (lFncs[2] > 0)
                            {
                                lCyclicFunctions += lShortNames2.FncShort[lFncs[0]];
                                // Each listed function is shown with the current cen, not its own
                                // central unit. With cen -1 the unchecked byte cast gives 255.
                                lCyclicFunctions += WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(new TTAdres((byte)cen, (byte)lFncs[0], (short)lFncs[1]));
                                lCyclicFunctions += "\n";
                            }
                        }
                        // MessageBox.Show is modal, so the whole search waits until the user
                        // closes the box. The text combines two resource strings with the list of
                        // repeated functions.
                        MessageBox.Show(RsmText.GetString("msbText1") + "\n" + RsmText.GetString("msbText23") + " \n\n" + lCyclicFunctions, "CYLADEX " + RsmPro.GetString("Domotic_System"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // After the message this call returns with trnode having no children. The
                        // red colour set further down is not applied at this depth, so the deepest
                        // red node seen is an ancestor of this one.
                        return;
                    }
                    // The node stays in the tree in red so the deep branch can be found.
                    trnode.ForeColor = Color.Red;
                    // EnsureVisible expands the node's ancestors and scrolls the tree view so that
                    // the red node is on screen while the search goes on.
                    trnode.EnsureVisible();
                }
                // A motor group matches when any of its function sets equals the searched address.
                // cen is passed to AddresEquals unchanged, so whether -1 matches every central
                // unit here depends on AddresEquals, not on this method.
                foreach (TTMotorGroup motorGroup in
                    WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.MotorGroups.Values.Where(a => a.GetAllFunctionSets().Any(m => m.AddresEquals(cen, fnc, ld))))
                {
                    if (cachedResults.ContainsKey(motorGroup.Address))
                    {
                        // A cached address is not searched again. A clone of the first node is
                        // added instead, with the children it had at the moment of cloning;
                        // TreeNode.Clone copies the child nodes, so later changes to the original
                        // do not reach this copy.
                        trnode.Nodes.Add((TreeNode)cachedResults[motorGroup.Address].Clone());
                    }
                    else
                    {
                        // noOutputs must hold a list under every code used in this method. The
                        // indexer throws for a missing code, and the catch then ends the search at
                        // this level. Removing an address that is already gone from the list does
                        // nothing.
                        noOutputs[40].Remove(motorGroup.Address.GetHashCode());
                        TreeNode t = new TreeNode(lShortNames.FncShort[40] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(motorGroup.Address), 2, 2);
                        // The tag holds code 40, the group's load and its central unit. This is
                        // the three-element layout used by most referrer nodes in this method.
                        t.Tag = new[] {40, motorGroup.Load, motorGroup.Centrale};
                        trnode.Nodes.Add(t);
                        // The node goes into the cache before the recursive call. If this group is
                        // reached again inside its own subtree, that inner visit gets a clone of
                        // the node as it stands and does not recurse. This ends most cycles before
                        // the step limit does.
                        cachedResults.Add(motorGroup.Address, t);
                        // The nested search looks for what refers to this group, using the group's
                        // own load, icon, room and central unit. steps already holds this level's
                        // depth plus one.
                        ZoekFunctie(40, motorGroup.Load, steps, motorGroup.Icon, motorGroup.Room, t, motorGroup.Centrale, notUsed, noOutputs, cachedResults);
                        // A clone added through a cache hit inside the nested search also counts
                        // as a child here. In that case the group is not recorded as unused.
                        if (t.Nodes.Count == 0)
                        {
                            // A referrer that nothing refers to in turn is recorded as unused.
                            AddToNotUsed(40, motorGroup.Address.GetHashCode(), notUsed);
                        }
                    }
                }

                // These groups neither read nor fill cachedResults. Each time one is reached its
                // subtree is searched again, and only the step limit bounds a loop through them.
                foreach (TTTCDimmerGroup tunableWhiteGroup in
                    WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TunableWhiteGroups.Values.Where(a => a.GetAllFunctionSets().Any(m => m.AddresEquals(cen, fnc, ld))))
                {
                    // Tunable-white groups are recorded under code 42. Because they bypass the
                    // cache, a group reached twice gets a second full node and a second nested
                    // search.
                    noOutputs[42].Remove(tunableWhiteGroup.Address.GetHashCode());
                    TreeNode t = new TreeNode(lShortNames.FncShort[42] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(tunableWhiteGroup.Address), 2, 2);
                    t.Tag = new[] {42, tunableWhiteGroup.Load, tunableWhiteGroup.Centrale};
                    trnode.Nodes.Add(t);
                    // The nested call still receives cachedResults, so referrers found below this
                    // group are cached, even though the group itself is not.
                    ZoekFunctie(42, tunableWhiteGroup.Load, steps, tunableWhiteGroup.Icon, tunableWhiteGroup.Room, t, tunableWhiteGroup.Centrale, notUsed, noOutputs, cachedResults);
                    if (t.Nodes.Count == 0)
                    {
                        AddToNotUsed(42, tunableWhiteGroup.Address.GetHashCode(), notUsed);
                    }
                }
                // RGB groups follow the same uncached pattern under code 41. Each reach removes
                // the group from noOutputs, adds a node, and searches below it again.
                foreach (TTRgbDimmerGroup rgbGroup in
                    WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.RgbGroups.Values.Where(a => a.GetAllFunctionSets().Any(m => m.AddresEquals(cen, fnc, ld))))
                {
                    noOutputs[41].Remove(rgbGroup.Address.GetHashCode());
                    TreeNode t = new TreeNode(lShortNames.FncShort[41] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(rgbGroup.Address), 2, 2);
                    t.Tag = new[] {41, rgbGroup.Load, rgbGroup.Centrale};
                    trnode.Nodes.Add(t);
                    // The group's own central unit, icon and room are passed, not those of the
                    // searched output.
                    ZoekFunctie(41, rgbGroup.Load, steps, rgbGroup.Icon, rgbGroup.Room, t, rgbGroup.Centrale, notUsed, noOutputs, cachedResults);
                    if (t.Nodes.Count == 0)
                    {
                        AddToNotUsed(41, rgbGroup.Address.GetHashCode(), notUsed);
                    }
                }

                // Both casts assume the system-service entries have these types. Otherwise
                // InvalidCastException ends this level before the start-up, alarm and all later
                // checks.
                TTNoActionService lActionService = (TTNoActionService)WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.SystemServices[TTAdresses.ActionTimerService.GetHashCode()];
                TTStartUpService lStartService = (TTStartUpService)WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.SystemServices[TTAdresses.StartUpService.GetHashCode()];

                // Start-up is matched field by field on its single Output. The match adds a leaf
                // node only, and does not touch the cache, noOutputs or notUsed.
                if (lStartService.Output.mFnc == fnc && lStartService.Output.Load == ld)
                {
                    // Here -1 stands for any central unit.
                    if ((lStartService.Output.Centrale == cen) || cen == -1)
                    {
                        // Start-up and alarm entries are leaves. Their two-element tag holds a
                        // code and 0 or 1, unlike the three-element tags used elsewhere.
                        TreeNode t = new TreeNode(lShortNames.FncShort[53] + " " + RsmText.GetString("START_FNC"));
                        t.Tag = new[] {53, 0};
                        trnode.Nodes.Add(t);
                    }
                }

                // The alarm timer service is checked independently of the start-up service. When
                // both outputs point at the searched address, two leaves are added, tagged {53, 0}
                // and {53, 1}.
                if (lActionService.Output.mFnc == fnc && lActionService.Output.Load == ld)
                {
                    if ((lActionService.Output.Centrale == cen) || cen == -1)
                    {
                        TreeNode t = new TreeNode(lShortNames.FncShort[53] + " " + RsmText.GetString("ALARM_FNC"));
                        t.Tag = new[] {53, 1};
                        trnode.Nodes.Add(t);
                    }
                }

                // Each clock line is matched through its single mOutput, using AddresEquals with
                // cen as given.
                foreach (KeyValuePair<int, TTClockLine> lKeyValuePair in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ClockLines)
                {
                    if (lKeyValuePair.Value.mOutput.AddresEquals(cen, fnc, ld))
                    {
                        // Clock line nodes use image index 4 and take their text from the clock
                        // line itself rather than from GetDisplayString.
                        TreeNode t = new TreeNode(lShortNames.FncShort[69] + " " + lKeyValuePair.Value.MakeNodeText(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable), 4, 4);
                        t.Tag = new[] {69, lKeyValuePair.Value.Load, lKeyValuePair.Value.Centrale};
                        // Clock lines are leaves. They add no nested search, no cache entry and no
                        // noOutputs or notUsed change.
                        trnode.Nodes.Add(t);
                    }
                }

                // Users and groups are searched without cachedResults.
                ZoekFunctieInUsersAndGroups(fnc, ld, steps, icon, room, trnode, cen, notUsed, noOutputs);

                // Engines come from the Vent_Engn function list turned into a device dictionary.
                // Each engine is tested once on its output and once on its air-quality sensor.
                foreach (KeyValuePair<int, TTVentilationEngine> lKeyValuePair in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTVentilationEngine>(Functions.Vent_Engn).CreateGenericTTDeviceList())
                {
                    // The central test accepts cen -1 as any unit, in the same way as the explicit
                    // checks elsewhere.
                    if (lKeyValuePair.Value.Output.mFnc == fnc && (lKeyValuePair.Value.Output.Centrale == cen || cen == -1) && (lKeyValuePair.Value.Output.Load == ld))
                    {
                        if (cachedResults.ContainsKey(lKeyValuePair.Value.Address))
                        {
                            trnode.Nodes.Add((TreeNode)cachedResults[lKeyValuePair.Value.Address].Clone());
                        }
                        else
                        {
                            // Ventilation engines are recorded under code 18, the code that also
                            // goes into their tag and into AddToNotUsed.
                            noOutputs[18].Remove(lKeyValuePair.Value.Address.GetHashCode());
                            TreeNode t = new TreeNode(lShortNames.FncShort[18] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(lKeyValuePair.Value.Address), 2, 2);
                            t.Tag = new[] {18, lKeyValuePair.Value.Load, lKeyValuePair.Value.Centrale};
                            trnode.Nodes.Add(t);
                            // The engine is cached before the nested call. If the air-quality test
                            // below also matches, it therefore finds the engine already cached and
                            // adds only a clone.
                            cachedResults.Add(lKeyValuePair.Value.Address, t);
                            // The engine's own central unit is passed, so referrers to it are
                            // matched against that unit rather than against cen.
                            ZoekFunctie(18, lKeyValuePair.Value.Load, steps, lKeyValuePair.Value.Icon, lKeyValuePair.Value.Room, t, lKeyValuePair.Value.Centrale, notUsed, noOutputs, cachedResults);
                            if (t.Nodes.Count == 0)
                            {
                                AddToNotUsed(18, lKeyValuePair.Value.Address.GetHashCode(), notUsed);
                            }
                        }
                    }

                    // This is checked independently of the output check above. An engine whose
                    // output and air-quality sensor both match is added twice, the second time as
                    // a clone of the cached node.
                    if (lKeyValuePair.Value.AirQualitySensor.mFnc == fnc && (lKeyValuePair.Value.AirQualitySensor.Centrale == cen || cen == -1) && (lKeyValuePair.Value.AirQualitySensor.Load == ld))
                    {
                        if (cachedResults.ContainsKey(lKeyValuePair.Value.Address))
                        {
                            trnode.Nodes.Add((TreeNode)cachedResults[lKeyValuePair.Value.Address].Clone());
                        }
                        else
                        {
                            noOutputs[18].Remove(lKeyValuePair.Value.Address.GetHashCode());
                            TreeNode t = new TreeNode(lShortNames.FncShort[18] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(lKeyValuePair.Value.Address), 2, 2);
                            t.Tag = new[] {18, lKeyValuePair.Value.Load, lKeyValuePair.Value.Centrale};
                            trnode.Nodes.Add(t);
                            cachedResults.Add(lKeyValuePair.Value.Address, t);
                            ZoekFunctie(18, lKeyValuePair.Value.Load, steps, lKeyValuePair.Value.Icon, lKeyValuePair.Value.Room, t, lKeyValuePair.Value.Centrale, notUsed, noOutputs, cachedResults);
                            if (t.Nodes.Count == 0)
                            {
                                AddToNotUsed(18, lKeyValuePair.Value.Address.GetHashCode(), notUsed);
                            }
                        }
                    }
                }

                // Every sensor in the Sensor function list is visited. The path it takes depends
                // on whether it is a temperature sensor and, if it is not, on its sensor type.
                foreach (TTSensor t in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTSensor>(Functions.Sensor).CreateGenericTTDeviceList().Values)
                {
                    // A temperature sensor is matched only through its function sets. When it
                    // matches, it is expanded through codes 21 to 26 with its own load, not
                    // through code 20.
                    if (t.IsCyladexTemperatureSensor())
                    {
                        // In the default unchecked context, a cen of -1 becomes central unit 255.
                        var zoekAdress = new TTAdres((byte)cen, (byte)fnc, (short)ld);
                        var treeNodes = new List<TreeNode>();
                        if (t.GetAllFunctionSets().Any(a => a.AddresEquals(zoekAdress)))
                        {
                            // The node is labelled with code 20 like other sensors, although the
                            // nested searches below use codes 21 to 26.
                            treeNodes.Add(new TreeNode(lShortNames.FncShort[20] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(t.Address), 2, 2));
                        }
                        // treeNodes holds at most one node here.
                        foreach (TreeNode t1 in treeNodes)
                        {
                            // The tag is set inside the loop. With at most one node in the list,
                            // this is the same as setting it at creation.
                            t1.Tag = new[] {20, t.Load, t.Centrale};
                            trnode.Nodes.Add(t1);
                            // The sensor node itself is not put into cachedResults, so a sensor
                            // reached twice is searched twice. Codes 21 to 26 are searched with
                            // the sensor's own load and central unit.
                            ZoekFunctie(21, t.Load, steps, t1, t.Centrale, notUsed, noOutputs, cachedResults);
                            ZoekFunctie(22, t.Load, steps, t1, t.Centrale, notUsed, noOutputs, cachedResults);
                            ZoekFunctie(23, t.Load, steps, t1, t.Centrale, notUsed, noOutputs, cachedResults);
                            ZoekFunctie(24, t.Load, steps, t1, t.Centrale, notUsed, noOutputs, cachedResults);
                            ZoekFunctie(25, t.Load, steps, t1, t.Centrale, notUsed, noOutputs, cachedResults);
                            ZoekFunctie(26, t.Load, steps, t1, t.Centrale, notUsed, noOutputs, cachedResults);
                        }
                    }
                    else if (t.GetSensType() != 6 && t.GetSensType() != 104 && t.GetSensType() != 101 && t.GetSensType() != 106)
                    {
                        // Sensors of types 6, 104, 101 and 106 skip both checks below and add
                        // nothing. The temperature branch above takes precedence over this type
                        // test.
                        var zoekAdress = new TTAdres((byte)cen, (byte)fnc, (short)ld);
                        {
                            // A match through the function sets adds a plain leaf, with no nested
                            // search and no cache entry.
                            if (t.GetAllFunctionSets().Any(a => a.AddresEquals(zoekAdress)))
                            {
                                TreeNode p = new TreeNode(lShortNames.FncShort[20] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(t.Address), 2, 2);
                                p.Tag = new[] {20, t.Load, t.Centrale};
                                trnode.Nodes.Add(p);
                            }
                        }

                        // Heating control matches on the control method and the load of the first
                        // heating output, with the central unit tested below. A sensor that also
                        // matched through its function sets above appears twice, once as a plain
                        // leaf.
                        if (((int)t.HeatingControlMethode == fnc) && (t.HeatingOutput1.Load == ld))
                        {
                            if ((t.Centrale == cen) || cen == -1)
                            {
                                // This node, unlike the leaf above, becomes the parent of the six
                                // nested searches.
                                TreeNode p = new TreeNode(lShortNames.FncShort[20] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(t.Address), 2, 2);
                                p.Tag = new[] {20, t.Load, t.Centrale};
                                trnode.Nodes.Add(p);
                                // These calls use the overload without icon and room, and pass the
                                // new node p and the sensor's own central unit.
                                ZoekFunctie(21, t.Load, steps, p, t.Centrale, notUsed, noOutputs, cachedResults);
                                ZoekFunctie(22, t.Load, steps, p, t.Centrale, notUsed, noOutputs, cachedResults);
                                ZoekFunctie(23, t.Load, steps, p, t.Centrale, notUsed, noOutputs, cachedResults);
                                ZoekFunctie(24, t.Load, steps, p, t.Centrale, notUsed, noOutputs, cachedResults);
                                ZoekFunctie(25, t.Load, steps, p, t.Centrale, notUsed, noOutputs, cachedResults);
                                ZoekFunctie(26, t.Load, steps, p, t.Centrale, notUsed, noOutputs, cachedResults);
                            }
                        }
                    }
                }

                // General moods are walked by index so that Values[i] identifies the mood
                // throughout the body.
                var lGenMoods = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Generalmoods;
                for (int i = 0; i < lGenMoods.Count; ++i)
                {
                    bool lGoTrue = false;
                    // Only the set that belongs to this fnc is searched. For fnc 1 and 2,
                    // references kept in Extfncs are not examined.
                    if (fnc == 1)
                    {
                        // For fnc 1 only the relay sets are searched, and for fnc 2 only the
                        // dimmer sets. In both cases the function in the comparison is fixed to 1
                        // or 2, which equals fnc.
                        if (lGenMoods.Values[i].RelayFunctionSets.Any(a => a.AddresEquals(cen, 1, ld)))
                        {
                            lGoTrue = true;
                        }
                    }
                    else if (fnc == 2)
                    {
                        if (lGenMoods.Values[i].DimmerFunctionSets.Any(a => a.AddresEquals(cen, 2, ld)))
                        {
                            lGoTrue = true;
                        }
                    }
                    else if (lGenMoods.Values[i].Extfncs.Values.Any(a => a.AddresEquals(cen, fnc, ld)))
                    {
                        // Any other fnc is matched against the values of Extfncs.
                        lGoTrue = true;
                    }

                    if (lGoTrue)
                    {
                        // Matching moods follow the cache pattern under code 10. Either a clone of
                        // the first node is added, or a new node is cached and searched below.
                        if (cachedResults.ContainsKey(lGenMoods.Values[i].Address))
                        {
                            trnode.Nodes.Add((TreeNode)cachedResults[lGenMoods.Values[i].Address].Clone());
                        }
                        else
                        {
                            // Values.ToList()[i] reaches the same mood as lGenMoods.Values[i],
                            // through a fresh copy of the values.
                            noOutputs[10].Remove(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Generalmoods.Values.ToList()[i].Address.GetHashCode());
                            TreeNode t = new TreeNode(lShortNames.FncShort[10] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(lGenMoods.Values[i].Address), 2, 2);
                            t.Tag = new[] {10, lGenMoods.Values[i].Load, lGenMoods.Values[i].Centrale};
                            trnode.Nodes.Add(t);
                            // The mood is cached before its nested search, so a reference back to
                            // it inside that search gets a clone instead of another expansion.
                            cachedResults.Add(lGenMoods.Values[i].Address, t);
                            // The mood's own load and central unit are passed, and its icon and
                            // room are read back through the table. Unlike timed moods and step
                            // functions, cen is not replaced by -1.
                            ZoekFunctie(10, lGenMoods.Values[i].Load, steps, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Generalmoods.Values[i].Icon, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Generalmoods.Values[i].Room, t, lGenMoods.Values[i].Centrale, notUsed, noOutputs, cachedResults);
                            if (t.Nodes.Count == 0)
                            {
                                // The hash given to AddToNotUsed is taken from the same mood
                                // address that was removed from noOutputs above.
                                AddToNotUsed(10, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Generalmoods.Values.ToList()[i].Address.GetHashCode(), notUsed);
                            }
                        }
                    }
                }

                // Each astro clock holds a list of event actions, and the third item of each tuple
                // is the output being compared.
                foreach (KeyValuePair<int, TTAstroClock> lKeypair in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.AstroClocks)
                {
                    foreach (var lTuple in lKeypair.Value.EventAction)
                    {
                        if (lTuple.Item3.mFnc == fnc && lTuple.Item3.Load == ld)
                        {
                            if ((lTuple.Item3.Centrale == cen) || cen == -1)
                            {
                                // Astro clock nodes are leaves under code 27. They are not cached
                                // and do not touch noOutputs or notUsed.
                                TreeNode t = new TreeNode(lShortNames.FncShort[27] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(lKeypair.Value.Address), 2, 2);
                                t.Tag = new[] {27, lKeypair.Value.Load, lKeypair.Value.Centrale};
                                trnode.Nodes.Add(t);
                                // Only the first matching event of a clock adds a node, so each
                                // clock appears at most once.
                                break;
                            }
                        }
                    }
                }

                // Timed local moods, code 9, are checked against their ancestors before the cache
                // is consulted.
                var lLocMoods2 = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TimedLocalMoods;
                for (int i = 0; i < lLocMoods2.Count; ++i)
                {
                    bool lGoTrue = false;
                    // Exactly ten outputs are scanned, so mOutput must hold at least ten entries.
                    for (int j = 0; j < 10; ++j)
                    {
                        // The first of the ten outputs that matches function, load and central
                        // unit sets the flag, and the inner loop then ends.
                        if ((lLocMoods2.Values[i].mOutput[j].mFnc == fnc) && (lLocMoods2.Values[i].mOutput[j].Load == ld))
                        {
                            if ((lLocMoods2.Values[i].mOutput[j].Centrale == cen) || cen == -1)
                            {
                                lGoTrue = true;
                                break;
                            }
                        }
                    }

                    if (lGoTrue)
                    {
                        // If this mood is already an ancestor of trnode, an orange leaf is added
                        // instead of recursing. That ends the cycle without reaching the step
                        // limit.
                        if (!FunctionIsParent(trnode, 9, lLocMoods2.Keys[i]))
                        {
                            // The cache is consulted only after the ancestor test has passed, so a
                            // mood that is not an ancestor but was expanded elsewhere is added as
                            // a clone.
                            if (cachedResults.ContainsKey(lLocMoods2.Values[i].Address))
                            {
                                trnode.Nodes.Add((TreeNode)cachedResults[lLocMoods2.Values[i].Address].Clone());
                            }
                            else
                            {
                                noOutputs[9].Remove(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TimedLocalMoods.Values.ToList()[i].Address.GetHashCode());
                                TreeNode t = new TreeNode(lShortNames.FncShort[9] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(lLocMoods2.Values[i].Address), 2, 2);
                                t.Tag = new[] {9, lLocMoods2.Values[i].Load, lLocMoods2.Values[i].Centrale};
                                trnode.Nodes.Add(t);
                                cachedResults.Add(lLocMoods2.Values[i].Address, t);
                                // References to this mood are then searched with cen -1, so the
                                // explicit central checks accept any central unit.
                                ZoekFunctie(9, lLocMoods2.Values[i].Load, steps, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TimedLocalMoods.Values[i].Icon, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TimedLocalMoods.Values[i].Room, t, -1, notUsed, noOutputs, cachedResults);
                                if (t.Nodes.Count == 0)
                                {
                                    AddToNotUsed(9, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TimedLocalMoods.Values.ToList()[i].Address.GetHashCode(), notUsed);
                                }
                            }
                        }
                        else
                        {
                            // The orange leaf is neither cached nor removed from noOutputs, and it
                            // is never added to notUsed.
                            TreeNode t = new TreeNode(lShortNames.FncShort[9] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(lLocMoods2.Values[i].Address), 2, 2);
                            t.ForeColor = Color.Orange;
                            t.Tag = new[] {9, lLocMoods2.Values[i].Load, lLocMoods2.Values[i].Centrale};
                            trnode.Nodes.Add(t);
                        }
                    }
                }
                // Step functions are recorded under code 118 and scan ten outputs, like the moods.
                var lStepFuncties = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Stepfuncties;

                for (int i = 0; i < lStepFuncties.Count; ++i)
                {
                    bool lGoTrue = false;
                    
                    // Exactly ten outputs are scanned, so mOutput must hold at least ten entries.
                    // Step functions have no ancestor check; only the cache and the step limit end
                    // a cycle through them.
                    for (int j = 0; j < 10; ++j)
                    {
                        if ((lStepFuncties.Values[i].mOutput[j].mFnc == fnc) && (lStepFuncties.Values[i].mOutput[j].Load == ld))
                        {
                            if ((lStepFuncties.Values[i].mOutput[j].Centrale == cen) || cen == -1)
                            {
                                lGoTrue = true;
                                break;
                            }
                        }
                    }

                    if (lGoTrue)
                    {
                        if (cachedResults.ContainsKey(lStepFuncties.Values[i].Address))
                        {
                            trnode.Nodes.Add((TreeNode)cachedResults[lStepFuncties.Values[i].Address].Clone());
                        }
                        else
                        {
                            noOutputs[118].Remove(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Stepfuncties.Values.ToList()[i].Address.GetHashCode());
                            TreeNode t = new TreeNode(lShortNames.FncShort[118] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(lStepFuncties.Values[i].Address), 2, 2);
                            t.Tag = new[] {118, lStepFuncties.Values[i].Load, lStepFuncties.Values[i].Centrale};
                            trnode.Nodes.Add(t);
                            cachedResults.Add(lStepFuncties.Values[i].Address, t);
                            // As with timed moods, referrers to a step function are searched with
                            // cen -1, so the explicit central checks below it accept any unit.
                            ZoekFunctie(118, lStepFuncties.Values[i].Load, steps, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Stepfuncties.Values[i].Icon, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Stepfuncties.Values[i].Room, t, -1, notUsed, noOutputs, cachedResults);
                            if (t.Nodes.Count == 0)
                            {
                                // This loop reads the address for the notUsed hash from
                                // lStepFuncties.Values[i] directly. For noOutputs it goes through
                                // a ToList copy of the same values.
                                AddToNotUsed(118, lStepFuncties.Values[i].Address.GetHashCode(), notUsed);
                            }
                        }
                    }
                }

                // Local moods are recorded under code 8, with the same ten-output scan and the
                // same cache pattern as step functions.
                var lLocMoods = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Localmoods;

                for (int i = 0; i < lLocMoods.Count; ++i)
                {
                    bool lGoTrue = false;
                    // Exactly ten outputs are scanned. Unlike timed moods, the nested search keeps
                    // the mood's own central unit.
                    for (int j = 0; j < 10; ++j)
                    {
                        if ((lLocMoods.Values[i].mOutput[j].mFnc == fnc) && (lLocMoods.Values[i].mOutput[j].Load == ld))
                        {
                            if ((lLocMoods.Values[i].mOutput[j].Centrale == cen) || cen == -1)
                            {
                                lGoTrue = true;
                                break;
                            }
                        }
                    }

                    if (lGoTrue)
                    {
                        if (cachedResults.ContainsKey(lLocMoods.Values[i].Address))
                        {
                            trnode.Nodes.Add((TreeNode)cachedResults[lLocMoods.Values[i].Address].Clone());
                        }
                        else
                        {
                            // The ToList copy is indexed by the same i as lLocMoods, so both reach
                            // the same mood in the sorted order.
                            noOutputs[8].Remove(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Localmoods.Values.ToList()[i].Address.GetHashCode());
                            TreeNode t = new TreeNode(lShortNames.FncShort[8] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(lLocMoods.Values[i].Address), 2, 2);
                            t.Tag = new[] {8, lLocMoods.Values[i].Load, lLocMoods.Values[i].Centrale};
                            trnode.Nodes.Add(t);
                            cachedResults.Add(lLocMoods.Values[i].Address, t);
                            // The mood's own central unit is passed here, while timed moods and
                            // step functions pass -1.
                            ZoekFunctie(8, lLocMoods.Values[i].Load, steps, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Localmoods.Values[i].Icon, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Localmoods.Values[i].Room, t, lLocMoods.Values[i].Centrale, notUsed, noOutputs, cachedResults);
                            if (t.Nodes.Count == 0)
                            {
                                AddToNotUsed(8, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Localmoods.Values.ToList()[i].Address.GetHashCode(), notUsed);
                            }
                        }
                    }
                }

                // The fnc test sits inside the loop. For any other fnc the loop still enumerates
                // every RGB device but adds nothing.
                foreach (KeyValuePair<int, TTRGBDimmerBase> lKeyValuePair in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rgbs)
                {
                    // RGB devices are searched only for fnc 2.
                    if (fnc == 2)
                    {
                        // The search address is built again for each device from the same cen, fnc
                        // and ld, so every device is compared with the same value.
                        var zoekAdress = new TTAdres((byte)cen, (byte)fnc, (short)ld);
                        if (lKeyValuePair.Value.GetAllFunctionSets().Any(a => a.AddresEquals(zoekAdress)))
                        {
                            if (cachedResults.ContainsKey(lKeyValuePair.Value.Address))
                            {
                                trnode.Nodes.Add((TreeNode)cachedResults[lKeyValuePair.Value.Address].Clone());
                            }
                            else
                            {
                                // RGB devices are recorded under code 217. That same value is
                                // compared against fnc in the RGB-zone check on input interfaces
                                // further down.
                                noOutputs[217].Remove(lKeyValuePair.Value.Address.GetHashCode());
                                TreeNode t = new TreeNode(lShortNames.FncShort[217] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(lKeyValuePair.Value.Address), 2, 2);
                                t.Tag = new[] {217, lKeyValuePair.Value.Load, lKeyValuePair.Value.Centrale};
                                trnode.Nodes.Add(t);
                                cachedResults.Add(lKeyValuePair.Value.Address, t);
                                // The device's own load, icon, room and central unit are passed to
                                // the nested search.
                                ZoekFunctie(217, lKeyValuePair.Value.Load, steps, lKeyValuePair.Value.Icon, lKeyValuePair.Value.Room, t, lKeyValuePair.Value.Centrale, notUsed, noOutputs, cachedResults);
                                if (t.Nodes.Count == 0)
                                {
                                    AddToNotUsed(217, lKeyValuePair.Value.Address.GetHashCode(), notUsed);
                                }
                            }
                        }
                    }
                }

                // Tunable-white devices repeat the RGB pattern under code 220. The loop body does
                // nothing unless fnc is 2.
                foreach (KeyValuePair<int, TTCDimmerBase> lKeyValuePair in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TunableWhites)
                {
                    // Tunable-white devices are searched only for fnc 2.
                    if (fnc == 2)
                    {
                        var zoekAdress = new TTAdres((byte)cen, (byte)fnc, (short)ld);
                        if (lKeyValuePair.Value.GetAllFunctionSets().Any(a => a.AddresEquals(zoekAdress)))
                        {
                            if (cachedResults.ContainsKey(lKeyValuePair.Value.Address))
                            {
                                trnode.Nodes.Add((TreeNode)cachedResults[lKeyValuePair.Value.Address].Clone());
                            }
                            else
                            {
                                noOutputs[220].Remove(lKeyValuePair.Value.Address.GetHashCode());
                                TreeNode t = new TreeNode(lShortNames.FncShort[220] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(lKeyValuePair.Value.Address), 2, 2);
                                t.Tag = new[] {220, lKeyValuePair.Value.Load, lKeyValuePair.Value.Centrale};
                                trnode.Nodes.Add(t);
                                cachedResults.Add(lKeyValuePair.Value.Address, t);
                                ZoekFunctie(220, lKeyValuePair.Value.Load, steps, lKeyValuePair.Value.Icon, lKeyValuePair.Value.Room, t, lKeyValuePair.Value.Centrale, notUsed, noOutputs, cachedResults);
                                if (t.Nodes.Count == 0)
                                {
                                    AddToNotUsed(220, lKeyValuePair.Value.Address.GetHashCode(), notUsed);
                                }
                            }
                        }
                    }
                }

                // Constant light controls are matched through their function sets, with an address
                // that may be replaced when a sensor is searched.
                foreach (KeyValuePair<int, TTCLCFunction> lKeyValuePair in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ConstantLightControls)
                {
                    // The unchecked casts turn a cen of -1 into 255 and keep the low 16 bits of ld
                    // before any function-set test runs.
                    byte centralToSearch = (byte)cen;
                    short loadToSearch = (short)ld;
                    if (fnc == (int)Functions.Sensor)
                    {
                        // For a sensor search, every control is matched against the central unit
                        // and load of the searched sensor when its output 1 points to constant
                        // light control. When it doesn't, cen and ld are used unchanged.
                        TTSensor constantLightTarget = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTSensor>(Functions.Sensor).Where(a => a.Value.HeatingOutput1.mFnc == (int)Functions.ConstLightControl && a.Value.Centrale == cen && a.Value.Load == ld).Select(a => a.Value).FirstOrDefault();
                        // With no matching sensor, ?. yields null and ?? keeps the cast values.
                        // With a match, the values are that sensor's own central unit and load.
                        centralToSearch = constantLightTarget?.Centrale ?? centralToSearch;
                        loadToSearch = constantLightTarget?.Load ?? loadToSearch;
                    }

                    // fnc itself is passed unchanged; only the central unit and the load may have
                    // been replaced.
                    if (lKeyValuePair.Value.GetAllFunctionSets().Any(a => a.AddresEquals(centralToSearch, fnc, loadToSearch)))
                    {
                        if (cachedResults.ContainsKey(lKeyValuePair.Value.Address))
                        {
                            trnode.Nodes.Add((TreeNode)cachedResults[lKeyValuePair.Value.Address].Clone());
                        }
                        else
                        {
                            // Constant light controls neither leave noOutputs nor enter notUsed
                            // here.
                            TreeNode t = new TreeNode(lShortNames.FncShort[25] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(lKeyValuePair.Value.Address), 2, 2);
                            t.Tag = new[] {25, lKeyValuePair.Value.Load, lKeyValuePair.Value.Centrale};
                            trnode.Nodes.Add(t);
                            cachedResults.Add(lKeyValuePair.Value.Address, t);
                            // Referrers to the control are searched under code 25 with cen -1.
                            // This is the same code that temperature sensors use for one of their
                            // six nested searches.
                            ZoekFunctie(25, lKeyValuePair.Value.Load, steps, lKeyValuePair.Value.Icon, lKeyValuePair.Value.Room, t, -1, notUsed, noOutputs, cachedResults);
                        }
                    }
                }

                // A daylight curve matches when any of its function sets equals the searched
                // address.
                foreach (var lKeyvalue in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.DaylightCurves.Values.Where(a => a.GetAllFunctionSets().Any(m => m.AddresEquals(cen, fnc, ld))))
                {
                    var curvs = lKeyvalue;
                    // Curves are recorded under code 26. Each match adds a node even when the same
                    // curve was added earlier in the search.
                    TreeNode t = new TreeNode(lShortNames.FncShort[26] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(curvs.Address), 2, 2);
                    t.Tag = new[] {26, curvs.Load, curvs.Centrale};
                    trnode.Nodes.Add(t);
                    // The curve is expanded through the predicate overload, matching on its
                    // own function sets. The curve node is not cached and is not added to notUsed.
                    ZoekFunctie(a => curvs.GetAllFunctionSets().Contains(a), fnc, ld, steps, 0, t, -1, notUsed, noOutputs, cachedResults);
                }

                // Motors are handed to a separate method that receives the same depth, node and
                // shared collections, including the cache.
                ZoekFunctieInMotors(fnc, ld, steps, icon, room, trnode, cen, notUsed, noOutputs, cachedResults);

                // Fan functions are recorded under code 19 and are walked by index over the sorted
                // values.
                var lFanFncs = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.FanFncs;

                for (int i = 0; i < lFanFncs.Count; ++i)
                {
                    // Either the light output or the fan output may refer to the searched output.
                    if (((lFanFncs.Values[i].mOutplight.mFnc == fnc) && (lFanFncs.Values[i].mOutplight.Load == ld) && ((lFanFncs.Values[i].mOutplight.Centrale == cen) || cen == -1)) || ((lFanFncs.Values[i].mOutpfan.mFnc == fnc) && (lFanFncs.Values[i].mOutpfan.Load == ld) && ((lFanFncs.Values[i].mOutpfan.Centrale == cen) || cen == -1)))
                    {
                        noOutputs[19].Remove(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.FanFncs.Values.ToList()[i].Address.GetHashCode());
                        TreeNode t2 = new TreeNode(lShortNames.FncShort[19] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(lFanFncs.Values[i].Address), 2, 2);
                        t2.Tag = new[] {19, lFanFncs.Values[i].Load, lFanFncs.Values[i].Centrale};
                        // The node is added before the nested search, so the search can attach its
                        // children to it.
                        trnode.Nodes.Add(t2);

                        // Fan, condition, message and alarm nodes are not cached, so each is
                        // searched again wherever it is reached.
                        ZoekFunctie(19, lFanFncs.Values[i].Load, steps, t2, -1, notUsed, noOutputs, cachedResults);

                        if (t2.Nodes.Count == 0)
                        {
                            AddToNotUsed(19, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.FanFncs.Values.ToList()[i].Address.GetHashCode(), notUsed);
                        }
                    }
                }

                // Multi-speed ventilation and fan-coil units are searched only when fnc is 1.
                if (fnc == 1)
                {
                    // The same helper handles the ventilation table and the fan-coil table. It is
                    // given ld but not fnc, which is known to be 1 at this point.
                    SearchRelayInMultiSpeedFans(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.VentFncs, ld, steps, trnode, cen, notUsed, noOutputs, cachedResults);
                    SearchRelayInMultiSpeedFans(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.FanCoilFncs, ld, steps, trnode, cen, notUsed, noOutputs, cachedResults);
                }

                // Conditions are recorded under code 60. A condition matches when any one of its
                // first five outputs points at the searched address.
                var lConditions = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Conditions;
                for (int i = 0; i < lConditions.Count; ++i)
                {
                    // Any of the first five outputs of a condition may refer to the searched
                    // output.
                    if (((lConditions.Values[i].GetOutput(0).mFnc == fnc) && (lConditions.Values[i].GetOutput(0).Load == ld) && ((lConditions.Values[i].GetOutput(0).Centrale == cen) || cen == -1)) || ((lConditions.Values[i].GetOutput(1).mFnc == fnc) && (lConditions.Values[i].GetOutput(1).Load == ld) && ((lConditions.Values[i].GetOutput(1).Centrale == cen) || cen == -1)) || ((lConditions.Values[i].GetOutput(2).mFnc == fnc) && (lConditions.Values[i].GetOutput(2).Load == ld) && ((lConditions.Values[i].GetOutput(2).Centrale == cen) || cen == -1)) || ((lConditions.Values[i].GetOutput(3).mFnc == fnc) && (lConditions.Values[i].GetOutput(3).Load == ld) && ((lConditions.Values[i].GetOutput(3).Centrale == cen) || cen == -1)) || ((lConditions.Values[i].GetOutput(4).mFnc == fnc) && (lConditions.Values[i].GetOutput(4).Load == ld) && ((lConditions.Values[i].GetOutput(4).Centrale == cen) || cen == -1)))
                    {
                        // The removal reads the address through a ToList copy, while AddToNotUsed
                        // below reads lConditions.Values[i]. Both name the same condition.
                        noOutputs[60].Remove(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Conditions.Values.ToList()[i].Address.GetHashCode());
                        TreeNode t2 = new TreeNode(lShortNames.FncShort[60] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(lConditions.Values[i].Address), 2, 2);
                        t2.Tag = new[] {60, lConditions.Values[i].Load, lConditions.Values[i].Centrale};
                        trnode.Nodes.Add(t2);

                        // The condition's referrers are searched with cen -1 and, like fans,
                        // without icon or room.
                        ZoekFunctie(60, lConditions.Values[i].Load, steps, t2, -1, notUsed, noOutputs, cachedResults);

                        if (t2.Nodes.Count == 0)
                        {
                            AddToNotUsed(60, lConditions.Values[i].Address.GetHashCode(), notUsed);
                        }
                    }
                }

                // If-else functions are recorded under code 4. A match on the condition or on
                // either branch output is enough.
                var lIfElseFncs = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.IfElseFncs;
                for (int i = 0; i < lIfElseFncs.Count; ++i)
                {
                    // The condition, the false branch or the true branch may refer to the searched
                    // output.
                    if (((lIfElseFncs.Values[i].mCondition.mFnc == fnc) && (lIfElseFncs.Values[i].mCondition.Load == ld) && ((lIfElseFncs.Values[i].mCondition.Centrale == cen) || cen == -1)) || ((lIfElseFncs.Values[i].mConfalse.mFnc == fnc) && (lIfElseFncs.Values[i].mConfalse.Load == ld) && ((lIfElseFncs.Values[i].mConfalse.Centrale == cen) || cen == -1)) || ((lIfElseFncs.Values[i].mContrue.mFnc == fnc) && (lIfElseFncs.Values[i].mContrue.Load == ld) && ((lIfElseFncs.Values[i].mContrue.Centrale == cen) || cen == -1)))
                    {
                        if (cachedResults.ContainsKey(lIfElseFncs.Values[i].Address))
                        {
                            trnode.Nodes.Add((TreeNode)cachedResults[lIfElseFncs.Values[i].Address].Clone());
                        }
                        else
                        {
                            noOutputs[4].Remove(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.IfElseFncs.Values.ToList()[i].Address.GetHashCode());
                            TreeNode t2 = new TreeNode(lShortNames.FncShort[4] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(lIfElseFncs.Values[i].Address), 2, 2);
                            t2.Tag = new[] {4, lIfElseFncs.Values[i].Load, lIfElseFncs.Values[i].Centrale};
                            trnode.Nodes.Add(t2);
                            // The indexer assignment adds the key, or replaces the value if it is
                            // present. The Add calls used above would throw on a key that is
                            // already present.
                            cachedResults[lIfElseFncs.Values[i].Address] = t2;
                            // Because the node is cached first, a cycle back to this if-else
                            // function inside its own search gets a clone instead of another
                            // expansion.
                            ZoekFunctie(4, lIfElseFncs.Values[i].Load, steps, t2, -1, notUsed, noOutputs, cachedResults);
                            if (t2.Nodes.Count == 0)
                            {
                                AddToNotUsed(4, lIfElseFncs.Values[i].Address.GetHashCode(), notUsed);
                            }
                        }
                    }
                }

                // The items registered under Functions.Lckt are searched by a shared helper that
                // receives the same collections and cache.
                ZoekFunctieInISearchables(Functions.Lckt, fnc, ld, steps, trnode, cen, notUsed, noOutputs, cachedResults);

                // Process functions are recorded under code 3. Each one can match through its
                // check input or through its output.
                var lProcesFncs = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Procesfncs;

                for (int i = 0; i < lProcesFncs.Count; ++i)
                {
                    bool lFncInChk = false;
                    bool lFncInCas = false;
                    if ((lProcesFncs.Values[i].mChk.mFnc == fnc) && (lProcesFncs.Values[i].mChk.Load == ld))
                    {
                        if ((lProcesFncs.Values[i].mChk.Centrale == cen) || cen == -1)
                        {
                            lFncInChk = true;
                        }
                    }

                    // The output is tested only when the check input did not match, so each
                    // process function is handled once.
                    if (!lFncInChk && (lProcesFncs.Values[i].mOutp.mFnc == fnc) && (lProcesFncs.Values[i].mOutp.Load == ld))
                    {
                        if ((lProcesFncs.Values[i].mOutp.Centrale == cen) || cen == -1)
                        {
                            lFncInCas = true;
                        }
                    }

                    // The single | evaluates both operands. Both are plain booleans, so the result
                    // is the same as with ||.
                    if (lFncInChk | lFncInCas)
                    {
                        // A match through the check input is always expanded. A match through the
                        // output becomes an orange leaf when this process function is already an
                        // ancestor.
                        if (lFncInChk || !FunctionIsParent(trnode, 3, lProcesFncs.Keys[i]))
                        {
                            if (cachedResults.ContainsKey(lProcesFncs.Values[i].Address))
                            {
                                trnode.Nodes.Add((TreeNode)cachedResults[lProcesFncs.Values[i].Address].Clone());
                            }
                            else
                            {
                                noOutputs[3].Remove(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Procesfncs.Values.ToList()[i].Address.GetHashCode());
                                TreeNode t2 = new TreeNode(lShortNames.FncShort[3] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(lProcesFncs.Values[i].Address), 2, 2);
                                t2.Tag = new[] {3, lProcesFncs.Values[i].Load, lProcesFncs.Values[i].Centrale};
                                trnode.Nodes.Add(t2);
                                // The process function is cached by indexer assignment before its
                                // nested search, as with if-else functions.
                                cachedResults[lProcesFncs.Values[i].Address] = t2;
                                ZoekFunctie(3, lProcesFncs.Values[i].Load, steps, t2, -1, notUsed, noOutputs, cachedResults);
                                if (t2.Nodes.Count == 0)
                                {
                                    AddToNotUsed(3, lProcesFncs.Values[i].Address.GetHashCode(), notUsed);
                                }
                            }
                        }
                        else
                        {
                            // When the output matched and this process function is already an
                            // ancestor, the orange leaf stops the cycle. It is neither cached nor
                            // recorded in noOutputs or notUsed.
                            TreeNode t2 = new TreeNode(lShortNames.FncShort[3] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(lProcesFncs.Values[i].Address), 2, 2);
                            t2.ForeColor = Color.Orange;
                            t2.Tag = new[] {3, lProcesFncs.Values[i].Load, lProcesFncs.Values[i].Centrale};
                            trnode.Nodes.Add(t2);
                        }
                    }
                }

                // Both collections are read whatever fnc is, but they are only used inside the fnc
                // 100 block.
                var lMesses = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Messages;
                var lAlarms = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Alarms;
                // Messages and alarms are searched only for fnc 100.
                if (fnc == 100)
                {
                    for (int i = 0; i < lMesses.Count; ++i)
                    {
                        // Each message keeps its display entries in mInterfaces. Each entry's mKey
                        // carries a central unit in its top byte.
                        SortedList<int, LcdInfo> mDisplayInfoColl = lMesses.Values[i].mInterfaces;
                        // The top byte of mKey is the central unit. The long mask keeps the
                        // shifted value in 0..255 even when the top bit of mKey is set, so a cen
                        // of -1 never matches. Only the first entry on that central unit is
                        // examined. If it is hidden, the message is skipped even when another
                        // entry on the same unit is visible.
                        var lKeyValuePair = mDisplayInfoColl.FirstOrDefault(a => ((a.Value.mKey & 0xFF000000L) >> 24) == cen);
                        // FirstOrDefault returns default(KeyValuePair) when no entry is on central
                        // unit cen. The Equals test then skips the message.
                        if (!lKeyValuePair.Equals(default(KeyValuePair<int, LcdInfo>)))
                        {
                            if (lKeyValuePair.Value.mVisible)
                            {
                                bool lIsMessageTp = false;
                                // Any interface on the display's central unit counts here. First
                                // then picks the first such interface, and only that one decides
                                // whether the message interface is present.
                                var anyMesTp = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Any(a => a.Value.Address.CentralUnit == lKeyValuePair.Value.LcdAdres.CentralUnit);
                                // A message interface on the display's central unit is enough.
                                // Otherwise a GUI on that unit must exist and support messages, or
                                // the message is skipped.
                                if (anyMesTp)
                                {
                                    var busAddress = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.First(a => a.Value.Address.CentralUnit == lKeyValuePair.Value.LcdAdres.CentralUnit);
                                    lIsMessageTp = busAddress.Value.IsMessageTP();
                                }

                                if (!lIsMessageTp)
                                {
                                    if (!WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis.Any(a => a.Value.Address.CentralUnit == lKeyValuePair.Value.LcdAdres.CentralUnit))
                                    {
                                        // continue moves on to the next message, so a message
                                        // whose central unit has neither a message interface nor a
                                        // GUI adds nothing.
                                        continue;
                                    }
                                    var busAddress = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis.First(a => a.Value.Address.CentralUnit == lKeyValuePair.Value.LcdAdres.CentralUnit);
                                    // Only the first GUI on that central unit is asked whether it
                                    // supports messages.
                                    if (!busAddress.Value.SupportsMessages())
                                    {
                                        continue;
                                    }
                                }

                                // Messages are recorded under code 54. They are not cached and are
                                // not removed from noOutputs in this method.
                                TreeNode t2 = new TreeNode(lShortNames.FncShort[54] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(lMesses.Values[i].Address), 2, 2);
                                t2.Tag = new[] {54, lMesses.Values[i].Load, lMesses.Values[i].Centrale};
                                trnode.Nodes.Add(t2);
                                // The message's referrers are searched with cen -1, like the other
                                // nodes that use this overload.
                                ZoekFunctie(54, lMesses.Values[i].Load, steps, t2, -1, notUsed, noOutputs, cachedResults);
                                if (t2.Nodes.Count == 0)
                                {
                                    AddToNotUsed(54, lMesses.Values[i].Address.GetHashCode(), notUsed);
                                }
                            }
                        }
                    }

                    // Alarms repeat the message logic under code 59, including the skips for a
                    // hidden entry and for an unsupported interface or GUI.
                    for (int i = 0; i < lAlarms.Count; ++i)
                    {
                        SortedList<int, LcdInfo> mDisplayInfoColl = lAlarms.Values[i].mInterfaces;
                        // Same rules as for messages: first entry on this central unit only, and
                        // -1 never matches.
                        var lKeyValuePair = mDisplayInfoColl.FirstOrDefault(a => ((a.Value.mKey & 0xFF000000L) >> 24) == cen);
                        if (!lKeyValuePair.Equals(default(KeyValuePair<int, LcdInfo>)))
                        {
                            if (lKeyValuePair.Value.mVisible)
                            {
                                bool lIsMessageTp = false;
                                var anyMesTp = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Any(a => a.Value.Address.CentralUnit == lKeyValuePair.Value.LcdAdres.CentralUnit);
                                if (anyMesTp)
                                {
                                    var busAddress = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.First(a => a.Value.Address.CentralUnit == lKeyValuePair.Value.LcdAdres.CentralUnit);
                                    lIsMessageTp = busAddress.Value.IsMessageTP();
                                }

                                if (!lIsMessageTp)
                                {
                                    if (!WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis.Any(a => a.Value.Address.CentralUnit == lKeyValuePair.Value.LcdAdres.CentralUnit))
                                    {
                                        continue;
                                    }
                                    var busAddress = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis.First(a => a.Value.Address.CentralUnit == lKeyValuePair.Value.LcdAdres.CentralUnit);
                                    if (!busAddress.Value.SupportsMessages())
                                    {
                                        continue;
                                    }
                                }

                                // An alarm that passes every check adds its node and nested
                                // search, just as a message does.
                                TreeNode t2 = new TreeNode(lShortNames.FncShort[59] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(lAlarms.Values[i].Address), 2, 2);
                                t2.Tag = new[] {59, lAlarms.Values[i].Load, lAlarms.Values[i].Centrale};
                                trnode.Nodes.Add(t2);
                                ZoekFunctie(59, lAlarms.Values[i].Load, steps, t2, -1, notUsed, noOutputs, cachedResults);
                                if (t2.Nodes.Count == 0)
                                {
                                    AddToNotUsed(59, lAlarms.Values[i].Address.GetHashCode(), notUsed);
                                }
                            }
                        }
                    }
                }

                // Timed functions are recorded under code 5 and are matched on their single
                // mOutput.
                var lTimedFncs = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TimedFncs;

                for (int i = 0; i < lTimedFncs.Count; ++i)
                {
                    if ((lTimedFncs.Values[i].mOutput.mFnc == fnc) && (lTimedFncs.Values[i].mOutput.Load == ld))
                    {
                        if ((lTimedFncs.Values[i].mOutput.Centrale == cen) || cen == -1)
                        {
                            if (cachedResults.ContainsKey(lTimedFncs.Values[i].Address))
                            {
                                trnode.Nodes.Add((TreeNode)cachedResults[lTimedFncs.Values[i].Address].Clone());
                            }
                            else
                            {
                                noOutputs[5].Remove(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TimedFncs.Values.ToList()[i].Address.GetHashCode());
                                TreeNode t2 = new TreeNode(lShortNames.FncShort[5] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(lTimedFncs.Values[i].Address), 2, 2);
                                t2.Tag = new[] {5, lTimedFncs.Values[i].Load, lTimedFncs.Values[i].Centrale};
                                trnode.Nodes.Add(t2);
                                // Caching by indexer assignment before the nested search keeps a
                                // reference back to this timed function from expanding it again.
                                cachedResults[lTimedFncs.Values[i].Address] = t2;
                                ZoekFunctie(5, lTimedFncs.Values[i].Load, steps, t2, -1, notUsed, noOutputs, cachedResults);
                                if (t2.Nodes.Count == 0)
                                {
                                    AddToNotUsed(5, lTimedFncs.Values[i].Address.GetHashCode(), notUsed);
                                }
                            }
                        }
                    }
                }

                // Motion detectors come from the MotionDetector function list, turned into a
                // device dictionary.
                foreach (KeyValuePair<int, TTMotionDetector> lKeyValuePair in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTMotionDetector>(Functions.MotionDetector).CreateGenericTTDeviceList())
                {
                    // Motion detectors are matched through their function sets and cached like the
                    // other referrers.
                    var zoekAdress = new TTAdres((byte)cen, (byte)fnc, (short)ld);
                    if (lKeyValuePair.Value.GetAllFunctionSets().Any(a => a.AddresEquals(zoekAdress)))
                    {
                        if (cachedResults.ContainsKey(lKeyValuePair.Value.Address))
                        {
                            trnode.Nodes.Add((TreeNode)cachedResults[lKeyValuePair.Value.Address].Clone());
                        }
                        else
                        {
                            // Motion detectors are recorded under code 12. The same value is
                            // passed as the icon in the video door phone call below.
                            noOutputs[12].Remove(lKeyValuePair.Value.Address.GetHashCode());
                            TreeNode t2 = new TreeNode(lShortNames.FncShort[12] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(lKeyValuePair.Value.Address), 2, 2);
                            t2.Tag = new[] {12, lKeyValuePair.Value.Load, lKeyValuePair.Value.Centrale};
                            trnode.Nodes.Add(t2);
                            // The node is cached before the nested search, by indexer assignment.
                            cachedResults[lKeyValuePair.Value.Address] = t2;
                            ZoekFunctie(12, lKeyValuePair.Value.Load, steps, t2, -1, notUsed, noOutputs, cachedResults);
                            if (t2.Nodes.Count == 0)
                            {
                                AddToNotUsed(12, lKeyValuePair.Value.Address.GetHashCode(), notUsed);
                            }
                        }
                    }
                }

                // Transparent functions are recorded under code 11 and are matched on their single
                // mOutput.
                var lTransmitters = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TransparentFncs;

                for (int i = 0; i < lTransmitters.Count; ++i)
                {
                    if ((lTransmitters.Values[i].mOutput.mFnc == fnc) && (lTransmitters.Values[i].mOutput.Load == ld))
                    {
                        if ((lTransmitters.Values[i].mOutput.Centrale == cen) || cen == -1)
                        {
                            if (cachedResults.ContainsKey(lTransmitters.Values[i].Address))
                            {
                                trnode.Nodes.Add((TreeNode)cachedResults[lTransmitters.Values[i].Address].Clone());
                            }
                            else
                            {
                                noOutputs[11].Remove(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TransparentFncs.Values.ToList()[i].Address.GetHashCode());
                                TreeNode t2 = new TreeNode(lShortNames.FncShort[11] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(lTransmitters.Values[i].Address), 2, 2);
                                t2.Tag = new[] {11, lTransmitters.Values[i].Load, lTransmitters.Values[i].Centrale};
                                trnode.Nodes.Add(t2);
                                // The node is cached before its nested search, as with timed
                                // functions.
                                cachedResults[lTransmitters.Values[i].Address] = t2;
                                ZoekFunctie(11, lTransmitters.Values[i].Load, steps, t2, -1, notUsed, noOutputs, cachedResults);
                                if (t2.Nodes.Count == 0)
                                {
                                    AddToNotUsed(11, lTransmitters.Values[i].Address.GetHashCode(), notUsed);
                                }
                            }
                        }
                    }
                }

                // A video door phone matches through its single mFncSet, compared with
                // AddresEquals.
                foreach (KeyValuePair<int, TTVideoDoorPhone> lKeyValuePair in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.VideoDoorPhones)
                {
                    if (lKeyValuePair.Value.mFncSet.AddresEquals(cen, fnc, ld))
                    {
                        // The node text comes from a GetDisplayString overload that takes the
                        // phone itself. There is no FncShort prefix.
                        var t = new TreeNode(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(lKeyValuePair.Value, true), 2, 2);
                        // This tag holds only the function and the number, with no central unit.
                        t.Tag = new[] {lKeyValuePair.Value.Address.mFnc, lKeyValuePair.Value.Address.mNr};
                        trnode.Nodes.Add(t);
                        // The nested search uses the phone's own function, number and central
                        // unit, with 12 as the icon argument.
                        ZoekFunctie(lKeyValuePair.Value.Address.mFnc, lKeyValuePair.Value.Address.mNr, steps, 12, lKeyValuePair.Value.Room, t, lKeyValuePair.Value.Address.CentralUnit, notUsed, noOutputs, cachedResults);
                        if (t.Nodes.Count == 0)
                        {
                            // The phone is never removed from noOutputs here. When its subtree is
                            // empty, it is recorded in notUsed under its own function code.
                            AddToNotUsed(lKeyValuePair.Value.Address.mFnc, lKeyValuePair.Value.Address.GetHashCode(), notUsed);
                        }
                    }
                }

                // Input interfaces are walked by index, so lInpInts.Values[i] and ipint below are
                // the same interface.
                var lInpInts = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces;
                for (int i = 0; i < lInpInts.Count; ++i)
                {
                    InputInterface ipint = lInpInts.Values[i];
                    // Each button entry pairs a key with a button. The key is added to the
                    // interface's InpStart to form the input number in the tag.
                    foreach (var buttons in ipint.GetButtons())
                    {
                        var button = buttons.Value;
                        // Null buttons and buttons not in use skip the function-set test, but can
                        // still match as motion-detector buttons below.
                        if (button != null && button.IsInUse)
                        {
                            if (ipint.mDisplays.Any())
                            {
                                // continue moves on to the next button. A button on an interface
                                // whose displays include the searched address is therefore skipped
                                // entirely, including the motion-detector check below.
                                if (ipint.mDisplays.Values.Select(a => a.Address).Contains(new TTAdres((byte)cen, (byte)fnc, (short)ld)))
                                {
                                    continue;
                                }
                            }

                            // && binds tighter than ||, so this is four alternatives: short, long,
                            // extra short and extra long function set. Each alternative has its
                            // own central check.
                            if ((button.getSFncSet().mFnc == fnc) && (button.getSFncSet().Load == ld) && ((button.getSFncSet().Centrale == cen) || cen == -1) || (button.getLFncSet().mFnc == fnc) && (button.getLFncSet().Load == ld) && ((button.getLFncSet().Centrale == cen) || cen == -1) || ((button.ExtraShort.mFnc == fnc) && (button.ExtraShort.Load == ld) && ((button.ExtraShort.Centrale == cen) || cen == -1) || (button.ExtraLong.mFnc == fnc) && (button.ExtraLong.Load == ld) && ((button.ExtraLong.Centrale == cen) || cen == -1)))
                            {
                                // Button nodes use code 100 and image index 1. The tag carries the
                                // input number and the interface's bus central unit.
                                TreeNode t3 = new TreeNode(lShortNames.FncShort[100] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(button.Address), 1, 1);
                                // The input number is the interface's InpStart plus the button
                                // key; for example, InpStart 32 and key 3 give 35.
                                t3.Tag = new[] {100, ipint.InpStart + buttons.Key, ipint.BusAddress.CentralUnit};
                                trnode.Nodes.Add(t3);
                            }
                        }

                        // This check runs whether or not the button is in use. A button that also
                        // matched above appears twice.
                        if (buttons.Value is MotionDetectorButton motionDetectorButton)
                        {
                            // Every motion detector listed on the button is checked, so a button
                            // can add one node per matching detector.
                            foreach (var motionDetect in motionDetectorButton.MotionDetectors)
                            {
                                if ((motionDetect.mFnc == fnc) && (motionDetect.Load == ld))
                                {
                                    if ((motionDetect.Centrale == cen) || cen == -1)
                                    {
                                        // The node is labelled with the button address, not with
                                        // the motion detector address.
                                        TreeNode t3 = new TreeNode(lShortNames.FncShort[100] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(button.Address), 1, 1);
                                        t3.Tag = new[] {100, ipint.InpStart + buttons.Key, ipint.BusAddress.CentralUnit};
                                        trnode.Nodes.Add(t3);
                                    }
                                }
                            }
                        }
                    }

                    // When a sensor is searched, any sensor on the interface whose Fnc equals fnc
                    // adds a node, whatever its load or central unit.
                    if ((fnc == (int)Functions.Sensor) && ipint.Sensors.Values.Any(a => a.Fnc == fnc))
                    {
                        GetText(i, 254);
                        TreeNode t4 = new TreeNode(lShortNames.FncShort[100] + " " + lInpInts.Values[i].BusAddress + " " + lInpInts.Values[i].Name + " ");
                        // This tag has two elements, the code and ld.
                        t4.Tag = new[] {20, ld};
                        trnode.Nodes.Add(t4);
                    }

                    // The sensor zone is compared with ld alone, whatever the central unit.
                    if (fnc == (int)Functions.Sensor && lInpInts.Values[i].mSensorzone == ld)
                    {
                        GetText(i, 253);
                        TreeNode t4 = new TreeNode(lShortNames.FncShort[100] + " " + ipint.BusAddress + " " + lInpInts.Values[i].Name + " ");
                        t4.Tag = new[] {100, lInpInts.Values[i].Address.mNr};
                        trnode.Nodes.Add(t4);
                    }

                    // The null and count tests run before enumeration, and only visible entries
                    // are then examined.
                    if (fnc == (int)Functions.Sensor && lInpInts.Values[i].SensorDisplayInfo != null && lInpInts.Values[i].SensorDisplayInfo.Count > 0)
                    {
                        foreach (var lKeyValuePair in lInpInts.Values[i].SensorDisplayInfo.Where(a => a.mVisible))
                        {
                            // Key layout: central unit in bits 24-31, function in bits 16-23, load
                            // in bits 0-15. For example, mKey 0x0314000A gives central 3, function
                            // 20 and load 10.
                            byte lCentral = (byte)((lKeyValuePair.mKey & 0xFF000000L) >> 24);
                            byte lFunction = (byte)((lKeyValuePair.mKey & 0x00FF0000) >> 16);
                            // The unchecked cast to short makes low parts above 0x7FFF negative. A
                            // low part of 0x8000 gives -32768, so it cannot equal a positive ld.
                            short lLoad = (short)(lKeyValuePair.mKey & 0x0000FFFF);

                            // lCentral is a byte, so a cen of -1 never matches here.
                            if (lFunction == fnc && lLoad == ld && lCentral == cen)
                            {
                                GetText(i, 253);
                                TreeNode t4 = new TreeNode(lShortNames.FncShort[100] + " " + ipint.BusAddress + " " + lInpInts.Values[i].Name + " ");
                                t4.Tag = new[] {100, lInpInts.Values[i].Address.mNr};
                                trnode.Nodes.Add(t4);
                            }
                        }
                    }

                    // For audio zones, an interface with any audio zone whose Fnc equals fnc adds
                    // a node tagged {31, ld}.
                    if ((fnc == (int)Functions.Audiozone) && ipint.mAudZones.Values.Any(a => a.Fnc == fnc))
                    {
                        GetText(i, 254);
                        TreeNode t4 = new TreeNode(lShortNames.FncShort[100] + " " + ipint.BusAddress + " " + lInpInts.Values[i].Name + " ");
                        t4.Tag = new[] {31, ld};
                        trnode.Nodes.Add(t4);
                    }

                    // The audio zone is compared with ld alone, whatever the central unit.
                    if (fnc == (int)Functions.Audiozone && lInpInts.Values[i].mAudiozone == ld)
                    {
                        GetText(i, 255);
                        TreeNode t4 = new TreeNode(lShortNames.FncShort[100] + " " + ipint.BusAddress + " " + lInpInts.Values[i].Name + " ");
                        t4.Tag = new[] {100, lInpInts.Values[i].Address.mNr};
                        trnode.Nodes.Add(t4);
                    }

                    // Audio display entries are decoded and matched in the same way as the sensor
                    // display entries above, with the same exact central-unit test.
                    if (fnc == (int)Functions.Audiozone && lInpInts.Values[i].AudioDisplayInfo != null && lInpInts.Values[i].AudioDisplayInfo.Count > 0)
                    {
                        foreach (var lKeyValuePair in lInpInts.Values[i].AudioDisplayInfo.Where(a => a.mVisible))
                        {
                            // As above, the top byte of mKey is the central unit, the next byte is
                            // the function and the low 16 bits are the load.
                            byte lCentral = (byte)((lKeyValuePair.mKey & 0xFF000000L) >> 24);
                            byte lFunction = (byte)((lKeyValuePair.mKey & 0x00FF0000) >> 16);
                            short lLoad = (short)(lKeyValuePair.mKey & 0x0000FFFF);

                            if (lFunction == fnc && lLoad == ld && lCentral == cen)
                            {
                                GetText(i, 255);
                                TreeNode t4 = new TreeNode(lShortNames.FncShort[100] + " " + ipint.BusAddress + " " + lInpInts.Values[i].Name + " ");
                                t4.Tag = new[] {100, lInpInts.Values[i].Address.mNr};
                                trnode.Nodes.Add(t4);
                            }
                        }
                    }

                    // The RGB zone is compared with ld alone, whatever the central unit.
                    if (fnc == 217 && lInpInts.Values[i].mRgbZone == ld)
                    {
                        // An interface whose RGB zone equals ld adds a node with code 100 and the
                        // interface number when fnc is 217.
                        GetText(i, 252);
                        TreeNode t4 = new TreeNode(lShortNames.FncShort[100] + " " + ipint.BusAddress + " " + lInpInts.Values[i].Name + " ");
                        t4.Tag = new[] {100, lInpInts.Values[i].Address.mNr};
                        trnode.Nodes.Add(t4);
                    }
                }

                // Room nodes are added last, so a failure in this block loses no earlier node.
                if (fnc == (int)Functions.Sensor || fnc == (int)Functions.Audiozone)
                {
                    // Room nodes are added only for audio zones and sensors, using the room list
                    // of the device with number ld.
                    if (fnc == (int)Functions.Audiozone)
                    {
                        // FirstOrDefault gives a null Value when no audio zone has number ld.
                        // Reading Room then throws and the catch drops the room nodes. The value
                        // must also be a TTMultiRoomScreenDevice or the cast throws.
                        var lKeyValuePairAudioZone = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTAudioZone>(Functions.Audiozone).FirstOrDefault(a => a.Value.Address.mNr == ld);
                        if (lKeyValuePairAudioZone.Value.Room.Count > 0)
                        {
                            // Each room id in the zone's Room list adds one room node.
                            foreach (int roomId in lKeyValuePairAudioZone.Value.Room)
                            {
                                string name = GetText(roomId, 255);
                                // The audio zone builds the room text from the room's Address,
                                // while the sensor branch below passes the room object itself to
                                // GetDisplayString.
                                TreeNode t4 = new TreeNode(lShortNames.FncShort[101] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms[roomId].Address) + name, 1, 1);
                                // Room nodes use code 101 with the room id, a two-element tag.
                                t4.Tag = new[] {101, roomId};
                                trnode.Nodes.Add(t4);
                            }
                        }
                    }

                    // For a sensor search, the rooms come from the first sensor whose number
                    // equals ld, whatever its central unit.
                    if (fnc == (int)Functions.Sensor)
                    {
                        // As with audio zones, a missing sensor number ld or a value that is not a
                        // TTMultiRoomScreenDevice ends the search here.
                        var lKeyValuePairSensor = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTSensor>(Functions.Sensor).FirstOrDefault(a => a.Value.Address.mNr == ld);
                        if (lKeyValuePairSensor.Value.Room.Count > 0)
                        {
                            foreach (int roomId in lKeyValuePairSensor.Value.Room)
                            {
                                string name = GetText(roomId, 253);
                                TreeNode t4 = new TreeNode(lShortNames.FncShort[101] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms[roomId]) + name, 1, 1);
                                t4.Tag = new[] {101, roomId};
                                // Room nodes are leaves. They are not cached and do not touch
                                // noOutputs or notUsed.
                                trnode.Nodes.Add(t4);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
