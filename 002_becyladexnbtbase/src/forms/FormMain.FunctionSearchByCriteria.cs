/*
 * Builds, under a given tree node, the chain of functions that reference one function/load pair,
 * and recurses into each match so the tree shows everything that leads to that output. For each
 * function collection in the workspace table, it compares the stored function sets with fnc, ld
 * and cen, where cen -1 accepts any central, and usually also with the caller's criterion. Each
 * match gets a child node whose Tag starts with the code used for its short name, and most matches
 * are passed on to ZoekFunctie together with the running step count. Form state links the calls:
 * mZoekFuncties counts visited pairs, mMainNodeText labels the start, and mOverFlowError and
 * mSearchError record depth problems. Many matched functions are removed from their noOutputs
 * list, and when their nested search adds no child node they are handed to AddToNotUsed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// searchCriteria is an extra filter that most sections apply to a function set after its
        /// address matches. steps is the recursion depth and is 0 on the top-level call. notUsed
        /// and noOutputs are keyed by function code and hold lists of address hash codes.
        /// cachedNodes is only passed on to the nested calls. Each indexer such as noOutputs[40]
        /// throws KeyNotFoundException when that code is missing, so the caller must fill every
        /// code used below.
        /// </summary>
        public void ZoekFunctieInFunctions(
            Func<TTFncSet, bool> searchCriteria,
            int fnc,
            int ld,
            int steps,
            int icon,
            int room,
            TreeNode trnode,
            int cen,
            SortedList<int, List<int>> notUsed,
            SortedList<int, List<int>> noOutputs,
            Dictionary<TTAdres, TreeNode> cachedNodes)
        {
            // Cache static shortname names lookup once
            var shortNames = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames;

            // A step count of zero marks the top-level call. The visit record is cleared and the
            // start label is built from the parent node's text and this node's text, so trnode
            // must have a parent here. For example, a parent "Kitchen" and a node "Spot" give
            // "Kitchen, Spot".
            if (steps == 0)
            {
                // Clearing only on the top-level call lets repeat counts build up across the whole
                // recursive search, not just across one level.
                mZoekFuncties.Clear();
                mMainNodeText = trnode.Parent.Text + ", " + trnode.Text;
            }

            // Record function/load pair, count repeated visits
            int key = fnc * 65535 + ld;
            // The key packs fnc and ld into one number. For example, fnc 2 and ld 5 give 2 * 65535
            // + 5 = 131075. The entry holds {fnc, ld, count}. The count stays 0 after the first
            // visit and rises by one on each later visit, so a count above 0 marks a pair reached
            // more than once, which is what the overflow message lists.
            if (!mZoekFuncties.TryGetValue(key, out var zoekfunctieTuple))
                mZoekFuncties[key] = new int[] { fnc, ld, 0 };
            else
                mZoekFuncties[key][2]++;

            // Incremented before the depth check, so the top-level call works with 1, and every
            // nested ZoekFunctie call below receives this incremented value.
            steps++;

            // Local cache reference variables to doip table collections
            var table = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
            var searchFunc = searchCriteria;

            // Handle step limit and error handling
            if (steps > 20)
            {
                // Past 20 levels the search is flagged as overflowing. From 21 to 30 the current
                // node is painted red and scrolled into view and the search carries on. Past 30
                // this level stops without adding any nodes.
                mOverFlowError = true;
                if (steps > 30)
                {
                    // mSearchError flips on each call that gets past 30. When it is already set,
                    // it is cleared and the call returns with no message. When it is clear, it is
                    // set and the message below is shown. Successive calls past 30 therefore
                    // alternate between showing the message and returning quietly.
                    if (mSearchError)
                    {
                        mSearchError = false;
                        return;
                    }
                    mSearchError = true;
                    // Short names for the message come from a new ShortNames instance, not from
                    // the workspace table's ShortNames used for node texts.
                    var fncShortNames = new ShortNames();
                    string errorDetails = mMainNodeText + "\n";
                    // The details list the start label, then one line for each recorded pair
                    // visited more than once, giving its short name and display string. Every line
                    // builds its address from the current call's cen, not from a central stored
                    // with the pair.
                    for (int i = 0; i < mZoekFuncties.Count; i++)
                    {
                        var zoekfunk = mZoekFuncties.Values[i];
                        if (zoekfunk[2] > 0)
                        {
                            errorDetails += fncShortNames.FncShort[zoekfunk[0]];
                            errorDetails += WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(new TTAdres((byte)cen, (byte)zoekfunk[0], (short)zoekfunk[1]), false, true);
                            errorDetails += "\n";
                        }
                    }
                    // The text is two resource strings followed by the repeat list. The return
                    // after it means this level adds no child nodes.
                    MessageBox.Show(RsmText.GetString("msbText1") + "\n" + RsmText.GetString("msbText23") + " \n\n" + errorDetails,
                        "CYLADEX " + RsmPro.GetString("Domotic_System"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // Only depths 21 to 30 reach this point; the red colour shows the user where the
                // chain grew too deep.
                trnode.ForeColor = System.Drawing.Color.Red;
                trnode.EnsureVisible();
            }

            // ----------- MotorGroups -----------
            var motorGroups = table.MotorGroups.Values.Where(mg => mg.GetAllFunctionSets().Any(o => o.mFnc == fnc && o.Load == ld && (o.Centrale == cen || cen == -1) && searchFunc(o)));
            // A motor group matches when any of its function sets has the searched fnc and ld, a
            // central equal to cen (or cen is -1), and passes the criterion. Each match is dropped
            // from noOutputs[40], gets a node with image index 2 and Tag {40, load, central}, and
            // is then searched for in turn.
            foreach (var mGroup in motorGroups)
            {
                noOutputs[40].Remove(mGroup.Address.GetHashCode());
                var node = new TreeNode(shortNames.FncShort[40] + " " +
                    table.GetDisplayString(mGroup.Address, false, true), 2, 2);
                node.Tag = new int[] { 40, mGroup.Load, mGroup.Centrale };
                trnode.Nodes.Add(node);
                // The group's own code and load become the new target, and the group's icon, room
                // and central go with it, so the nested search looks for what references this
                // group.
                ZoekFunctie(40, mGroup.Load, steps, mGroup.Icon, mGroup.Room, node, mGroup.Centrale, notUsed, noOutputs, cachedNodes);
                // Checked after the nested search returns. If it added no child node, the group's
                // address hash is recorded under code 40 through AddToNotUsed.
                if (node.Nodes.Count == 0)
                    AddToNotUsed(40, mGroup.Address.GetHashCode(), notUsed);
            }

            // ----------- TCDimmerGroups -----------
            var dimmerGroups = table.TunableWhiteGroups.Values.Where(dg => dg.GetAllFunctionSets().Any(o => o.mFnc == fnc && o.Load == ld && (o.Centrale == cen || cen == -1) && searchFunc(o)));
            // These groups are matched and expanded the same way as motor groups, under code 42.
            foreach (var dimGroup in dimmerGroups)
            {
                noOutputs[42].Remove(dimGroup.Address.GetHashCode());
                var node = new TreeNode(shortNames.FncShort[42] + " " +
                    table.GetDisplayString(dimGroup.Address, false, true), 2, 2);
                node.Tag = new int[] { 42, dimGroup.Load, dimGroup.Centrale };
                trnode.Nodes.Add(node);
                ZoekFunctie(42, dimGroup.Load, steps, dimGroup.Icon, dimGroup.Room, node, dimGroup.Centrale, notUsed, noOutputs, cachedNodes);
                if (node.Nodes.Count == 0)
                    AddToNotUsed(42, dimGroup.Address.GetHashCode(), notUsed);
            }

            // ----------- RgbGroups -----------
            var rgbGroups = table.RgbGroups.Values.Where(rg => rg.GetAllFunctionSets().Any(o => o.mFnc == fnc && o.Load == ld && (o.Centrale == cen || cen == -1) && searchFunc(o)));
            // These groups are matched and expanded the same way as motor groups, under code 41.
            foreach (var rgbGroup in rgbGroups)
            {
                noOutputs[41].Remove(rgbGroup.Address.GetHashCode());
                var node = new TreeNode(shortNames.FncShort[41] + " " +
                    table.GetDisplayString(rgbGroup.Address, false, true), 2, 2);
                node.Tag = new int[] { 41, rgbGroup.Load, rgbGroup.Centrale };
                trnode.Nodes.Add(node);
                ZoekFunctie(41, rgbGroup.Load, steps, rgbGroup.Icon, rgbGroup.Room, node, rgbGroup.Centrale, notUsed, noOutputs, cachedNodes);
                if (node.Nodes.Count == 0)
                    AddToNotUsed(41, rgbGroup.Address.GetHashCode(), notUsed);
            }

            // ----------- System Services -----------
            {
                // Both services are fetched by the hash code of a fixed address and cast to their
                // concrete types. A stored object of another reference type makes the cast throw
                // InvalidCastException.
                var timerservicetemp = (TTNoActionService)table.SystemServices[TTAdresses.ActionTimerService.GetHashCode()];
                var startupservice = (TTStartUpService)table.SystemServices[TTAdresses.StartUpService.GetHashCode()];

                // A service output that matches gives a leaf only, with no nested search. Its Tag
                // is {53, 0} for the start-up service and {53, 1} for the timer service, so the
                // second element tells the two apart.
                if (startupservice.Output.mFnc == fnc && startupservice.Output.Load == ld)
                {
                    if ((startupservice.Output.Centrale == cen || cen == -1) && searchFunc(startupservice.Output))
                    {
                        var node = new TreeNode(shortNames.FncShort[53] + " " + RsmText.GetString("START_FNC"));
                        node.Tag = new int[] { 53, 0 };
                        trnode.Nodes.Add(node);
                    }
                }

                if (timerservicetemp.Output.mFnc == fnc && timerservicetemp.Output.Load == ld)
                {
                    if ((timerservicetemp.Output.Centrale == cen || cen == -1) && searchFunc(timerservicetemp.Output))
                    {
                        var node = new TreeNode(shortNames.FncShort[53] + " " + RsmText.GetString("ALARM_FNC"));
                        node.Tag = new int[] { 53, 1 };
                        trnode.Nodes.Add(node);
                    }
                }
            }

            // ----------- ClockLines -----------
            foreach (var clockline in table.ClockLines)
            {
                // AddresEquals takes cen, fnc and ld in one call in place of the separate
                // comparisons used elsewhere. Clock lines are added as leaves with image index 4
                // and are not searched further.
                if (clockline.Value.mOutput.AddresEquals(cen, fnc, ld) && searchFunc(clockline.Value.mOutput))
                {
                    var node = new TreeNode(shortNames.FncShort[69] + " " +
                        clockline.Value.MakeNodeText(table),
                        4, 4);
                    node.Tag = new int[] { 69, clockline.Value.Load, clockline.Value.Centrale };
                    trnode.Nodes.Add(node);
                }
            }

            // ----------- Moods -----------
            {
                // General moods match on fnc and ld alone: neither cen nor the search criterion is
                // applied to them. A matching mood is expanded with its own central.
                var generalmoods = table.Generalmoods;
                for (int i = 0; i < generalmoods.Count; i++)
                {
                    bool outputFound = false;
                    for (int j = 0; j < 10; j++)
                    {
                        if (generalmoods.Values[i].GetAllFunctionSets().Where(o => o.mFnc == fnc && o.Load == ld).Any())
                        {
                            outputFound = true;
                            break;
                        }
                    }
                    if (outputFound)
                    {
                        noOutputs[10].Remove(table.Generalmoods.Values[i].Address.GetHashCode());
                        var node = new TreeNode(shortNames.FncShort[10] + " " + table.GetDisplayString(generalmoods.Values[i].Address, false, true), 2, 2);
                        node.Tag = new int[] { 10, generalmoods.Values[i].Load, generalmoods.Values[i].Centrale };
                        trnode.Nodes.Add(node);
                        ZoekFunctie(10, generalmoods.Values[i].Load, steps, table.Generalmoods.Values[i].Icon, table.Generalmoods.Values[i].Room, node, generalmoods.Values[i].Centrale, notUsed, noOutputs, cachedNodes);
                        if (node.Nodes.Count == 0)
                            AddToNotUsed(10, generalmoods.Values[i].Address.GetHashCode(), notUsed);
                    }
                }

                // A timed local mood has ten output slots, mOutput[0] to mOutput[9]. The scan
                // stops at the first slot that matches fnc, ld, central and the criterion.
                var timedlocalmoods = table.TimedLocalMoods;
                for (int i = 0; i < timedlocalmoods.Count; i++)
                {
                    bool outputWeFound = false;
                    for (int j = 0; j < 10; j++)
                    {
                        var outputs = timedlocalmoods.Values[i].mOutput[j];
                        if (outputs.mFnc == fnc && outputs.Load == ld)
                        {
                            if (outputs.Centrale == cen || cen == -1)
                            {
                                if (searchFunc(outputs))
                                {
                                    outputWeFound = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (outputWeFound)
                    {
                        // FunctionIsParent is given trnode, code 9 and the mood's key. When it
                        // returns false, the mood is handled like the other functions. When it
                        // returns true, the mood is added as an orange leaf, with no nested search
                        // and no change to noOutputs or notUsed.
                        if (!FunctionIsParent(trnode, 9, timedlocalmoods.Keys[i]))
                        {
                            noOutputs[9].Remove(table.TimedLocalMoods.Values[i].Address.GetHashCode());
                            var node = new TreeNode(shortNames.FncShort[9] + " " + table.GetDisplayString(timedlocalmoods.Values[i].Address, false, true), 2, 2);
                            node.Tag = new int[] { 9, timedlocalmoods.Values[i].Load, timedlocalmoods.Values[i].Centrale };
                            trnode.Nodes.Add(node);
                            // -1 is passed as the central, so the nested search accepts matches on
                            // any central.
                            ZoekFunctie(9, timedlocalmoods.Values[i].Load, steps, table.TimedLocalMoods.Values[i].Icon, table.TimedLocalMoods.Values[i].Room, node, -1, notUsed, noOutputs, cachedNodes);
                            if (node.Nodes.Count == 0)
                                AddToNotUsed(9, timedlocalmoods.Values[i].Address.GetHashCode(), notUsed);
                        }
                        else
                        {
                            var node = new TreeNode(shortNames.FncShort[9] + " " + table.GetDisplayString(timedlocalmoods.Values[i].Address, false, true), 2, 2);
                            node.ForeColor = System.Drawing.Color.Orange;
                            node.Tag = new int[] { 9, timedlocalmoods.Values[i].Load, timedlocalmoods.Values[i].Centrale };
                            trnode.Nodes.Add(node);
                        }
                    }
                }

                // Step functions use the same ten-slot scan as timed local moods, but they have no
                // parent check. They are expanded under code 118 with central -1.
                var stepfuncties = table.Stepfuncties;
                for (int i = 0; i < stepfuncties.Count; i++)
                {
                    bool outputWeFound = false;
                    for (int j = 0; j < 10; j++)
                    {
                        var outputs = stepfuncties.Values[i].mOutput[j];
                        if (outputs.mFnc == fnc && outputs.Load == ld)
                        {
                            if (outputs.Centrale == cen || cen == -1)
                            {
                                if (searchFunc(outputs))
                                {
                                    outputWeFound = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (outputWeFound)
                    {
                        noOutputs[118].Remove(table.Stepfuncties.Values[i].Address.GetHashCode());
                        var node = new TreeNode(shortNames.FncShort[118] + " " + table.GetDisplayString(stepfuncties.Values[i].Address, false, true), 2, 2);
                        node.Tag = new int[] { 118, stepfuncties.Values[i].Load, stepfuncties.Values[i].Centrale };
                        trnode.Nodes.Add(node);
                        ZoekFunctie(118, stepfuncties.Values[i].Load, steps, table.Stepfuncties.Values[i].Icon, table.Stepfuncties.Values[i].Room, node, -1, notUsed, noOutputs, cachedNodes);
                        if (node.Nodes.Count == 0)
                            AddToNotUsed(118, stepfuncties.Values[i].Address.GetHashCode(), notUsed);
                    }
                }

                // Local moods use the same ten-slot scan, but they are expanded with their own
                // central rather than -1.
                var localmoods = table.Localmoods;
                for (int i = 0; i < localmoods.Count; i++)
                {
                    bool outputWeFound = false;
                    for (int j = 0; j < 10; j++)
                    {
                        var outputs = localmoods.Values[i].mOutput[j];
                        if (outputs.mFnc == fnc && outputs.Load == ld)
                        {
                            if (outputs.Centrale == cen || cen == -1)
                            {
                                if (searchFunc(outputs))
                                {
                                    outputWeFound = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (outputWeFound)
                    {
                        noOutputs[8].Remove(table.Localmoods.Values[i].Address.GetHashCode());
                        var node = new TreeNode(shortNames.FncShort[8] + " " + table.GetDisplayString(localmoods.Values[i].Address, false, true), 2, 2);
                        node.Tag = new int[] { 8, localmoods.Values[i].Load, localmoods.Values[i].Centrale };
                        trnode.Nodes.Add(node);
                        ZoekFunctie(8, localmoods.Values[i].Load, steps, localmoods.Values[i].Icon, localmoods.Values[i].Room, node, localmoods.Values[i].Centrale, notUsed, noOutputs, cachedNodes);
                        if (node.Nodes.Count == 0)
                            AddToNotUsed(8, localmoods.Values[i].Address.GetHashCode(), notUsed);
                    }
                }
            }

            // ----------- RGB Dimmers -----------
            foreach (var item in table.Rgbs)
            {
                // Dimmers are only considered when the searched code is 2. They match on load
                // only, with no central or criterion test, and are expanded under code 217 with
                // central -1.
                if (fnc == 2)
                {
                    if (item.Value.GetAllFunctionSets().Where(o => o.mFnc == 2 && o.Load == ld).Any())
                    {
                        noOutputs[217].Remove(item.Value.Address.GetHashCode());
                        var node = new TreeNode(shortNames.FncShort[217] + " " + table.GetDisplayString(item.Value.Address, false, true), 2, 2);
                        node.Tag = new int[] { 217, item.Value.Load, item.Value.Centrale };
                        trnode.Nodes.Add(node);
                        ZoekFunctie(217, item.Value.Load, steps, item.Value.Icon, item.Value.Room, node, -1, notUsed, noOutputs, cachedNodes);
                        if (node.Nodes.Count == 0)
                            AddToNotUsed(217, item.Value.Address.GetHashCode(), notUsed);
                    }
                }
            }
            // These entries follow the same rule as the dimmers above, under code 220.
            foreach (var item in table.TunableWhites)
            {
                if (fnc == 2)
                {
                    if (item.Value.GetAllFunctionSets().Where(o => o.mFnc == 2 && o.Load == ld).Any())
                    {
                        noOutputs[220].Remove(item.Value.Address.GetHashCode());
                        var node = new TreeNode(shortNames.FncShort[220] + " " + table.GetDisplayString(item.Value.Address, false, true), 2, 2);
                        node.Tag = new int[] { 220, item.Value.Load, item.Value.Centrale };
                        trnode.Nodes.Add(node);
                        ZoekFunctie(220, item.Value.Load, steps, item.Value.Icon, item.Value.Room, node, -1, notUsed, noOutputs, cachedNodes);
                        if (node.Nodes.Count == 0)
                            AddToNotUsed(220, item.Value.Address.GetHashCode(), notUsed);
                    }
                }
            }

            // ----------- ConstantLightControls -----------
            foreach (var item in table.ConstantLightControls)
            {
                byte centralToSearch = (byte)cen;
                short loadToSearch = (short)ld;
                // For code 20, the searched address is looked for in the display info of the
                // LCD_PROG sensors. If one sensor lists it, that sensor's load replaces ld in the
                // match below. For example, a search for (cen 1, fnc 20, ld 7) where a sensor with
                // load 3 lists that address matches controls on fnc 20 and load 3.
                if (fnc == 20)
                {
                    var addresToFind = new TTAdres((byte)cen, (byte)fnc, (short)ld);
                    var sensor = table.GetFunctionList<TTSensor>(Functions.LCD_PROG, false)
                        .Where(kv => kv.Value.GetSensorDisplayInfo().Any(lcdinfo => lcdinfo.mKey == addresToFind.GetHashCode()))
                        .Select(kv => kv.Value)
                        .FirstOrDefault();
                    if (sensor != null)
                    {
                        centralToSearch = sensor.Centrale;
                        loadToSearch = sensor.Load;
                    }
                }
                // Constant light controls are matched on fnc and the chosen load only. They are
                // expanded under code 25 with central -1.
                if (item.Value.GetAllFunctionSets().Any(o => o.mFnc == fnc && o.Load == loadToSearch))
                {
                    var node = new TreeNode(shortNames.FncShort[25] + " " + table.GetDisplayString(item.Value.Address, false, true), 2, 2);
                    node.Tag = new int[] { 25, item.Value.Load, item.Value.Centrale };
                    trnode.Nodes.Add(node);
                    ZoekFunctie(25, item.Value.Load, steps, item.Value.Icon, item.Value.Room, node, -1, notUsed, noOutputs, cachedNodes);
                }
            }

            // ----------- DaylightCurves -----------
            foreach (var curvs in table.DaylightCurves.Values.Where(dc => dc.GetAllFunctionSets().Any(o => o.mFnc == fnc && o.Load == ld && (o.Centrale == cen || cen == -1) && searchFunc(o))))
            {
                // Curves are matched like motor groups and are added under code 26.
                var node = new TreeNode(shortNames.FncShort[26] + " " + table.GetDisplayString(curvs.Address, false, true), 2, 2);
                node.Tag = new int[] { 26, curvs.Load, curvs.Centrale };
                trnode.Nodes.Add(node);
                // Inside a curve's own search the curve matches itself again, so it is expanded to
                // what drives the curve, as a constant light control is.
                ZoekFunctie(26, curvs.Load, steps, node, -1, notUsed, noOutputs, cachedNodes);
            }

            // ----------- FanFncs -----------
            {
                // A fan function matches when either its light output or its fan output meets all
                // four conditions. It is then expanded under code 19 with central -1.
                var fanfnks = table.FanFncs;
                for (int i = 0; i < fanfnks.Count; i++)
                {
                    var outputs = fanfnks.Values[i];
                    if ((outputs.mOutplight.mFnc == fnc && outputs.mOutplight.Load == ld && (outputs.mOutplight.Centrale == cen || cen == -1) && searchFunc(outputs.mOutplight)) ||
                        (outputs.mOutpfan.mFnc == fnc && outputs.mOutpfan.Load == ld && (outputs.mOutpfan.Centrale == cen || cen == -1) && searchFunc(outputs.mOutpfan)))
                    {
                        noOutputs[19].Remove(table.FanFncs.Values[i].Address.GetHashCode());
                        var node = new TreeNode(shortNames.FncShort[19] + " " + table.GetDisplayString(fanfnks.Values[i].Address, false, true), 2, 2);
                        node.Tag = new int[] { 19, fanfnks.Values[i].Load, fanfnks.Values[i].Centrale };
                        trnode.Nodes.Add(node);
                        ZoekFunctie(19, fanfnks.Values[i].Load, steps, node, -1, notUsed, noOutputs, cachedNodes);
                        if (node.Nodes.Count == 0)
                            AddToNotUsed(19, fanfnks.Values[i].Address.GetHashCode(), notUsed);
                    }
                }
            }

            // ----------- IfElseFncs ----------
            {
                // An if/else function matches when its condition, its false branch or its true
                // branch meets all four conditions. It is expanded under code 4.
                var ifelses = table.IfElseFncs;
                for (int i = 0; i < ifelses.Count; i++)
                {
                    var curif = ifelses.Values[i];
                    if ((curif.mCondition.mFnc == fnc && curif.mCondition.Load == ld && (curif.mCondition.Centrale == cen || cen == -1) && searchFunc(curif.mCondition)) ||
                        (curif.mConfalse.mFnc == fnc && curif.mConfalse.Load == ld && (curif.mConfalse.Centrale == cen || cen == -1) && searchFunc(curif.mConfalse)) ||
                        (curif.mContrue.mFnc == fnc && curif.mContrue.Load == ld && (curif.mContrue.Centrale == cen || cen == -1) && searchFunc(curif.mContrue)))
                    {
                        noOutputs[4].Remove(table.IfElseFncs.Values[i].Address.GetHashCode());
                        var node = new TreeNode(shortNames.FncShort[4] + " " + table.GetDisplayString(ifelses.Values[i].Address, false, true), 2, 2);
                        node.Tag = new int[] { 4, ifelses.Values[i].Load, ifelses.Values[i].Centrale };
                        trnode.Nodes.Add(node);
                        ZoekFunctie(4, ifelses.Values[i].Load, steps, node, -1, notUsed, noOutputs, cachedNodes);
                        if (node.Nodes.Count == 0)
                            AddToNotUsed(4, ifelses.Values[i].Address.GetHashCode(), notUsed);
                    }
                }
            }

            // ----------- Procesfncs ----------
            {
                var procesfncs = table.Procesfncs;
                for (int i = 0; i < procesfncs.Count; i++)
                {
                    // addCheck marks a match on the check set, and onlyLink marks a match on the
                    // output set. The output set is only tested when the check set did not match,
                    // so at most one of the two flags is ever true.
                    bool addCheck = false;
                    bool onlyLink = false;

                    if (procesfncs.Values[i].mChk.mFnc == fnc && procesfncs.Values[i].mChk.Load == ld)
                    {
                        if ((procesfncs.Values[i].mChk.Centrale == cen || cen == -1) && searchFunc(procesfncs.Values[i].mChk))
                        {
                            addCheck = true;
                        }
                    }
                    if (!addCheck && procesfncs.Values[i].mOutp.mFnc == fnc && procesfncs.Values[i].mOutp.Load == ld)
                    {
                        if ((procesfncs.Values[i].mOutp.Centrale == cen || cen == -1) && searchFunc(procesfncs.Values[i].mOutp))
                            onlyLink = true;
                    }
                    if (addCheck || onlyLink)
                    {
                        // A match on the check set is always expanded. A match on the output set
                        // is expanded only when FunctionIsParent returns false for code 3 and this
                        // key; otherwise it becomes an orange leaf, as with timed local moods.
                        if (addCheck || !FunctionIsParent(trnode, 3, procesfncs.Keys[i]))
                        {
                            noOutputs[3].Remove(table.Procesfncs.Values[i].Address.GetHashCode());
                            var node = new TreeNode(shortNames.FncShort[3] + " " + table.GetDisplayString(procesfncs.Values[i].Address, false, true), 2, 2);
                            node.Tag = new int[] { 3, procesfncs.Values[i].Load, procesfncs.Values[i].Centrale };
                            trnode.Nodes.Add(node);
                            ZoekFunctie(3, procesfncs.Values[i].Load, steps, node, -1, notUsed, noOutputs, cachedNodes);
                            if (node.Nodes.Count == 0)
                                AddToNotUsed(3, procesfncs.Values[i].Address.GetHashCode(), notUsed);
                        }
                        else
                        {
                            var node = new TreeNode(shortNames.FncShort[3] + " " + table.GetDisplayString(procesfncs.Values[i].Address, false, true), 2, 2);
                            node.ForeColor = System.Drawing.Color.Orange;
                            node.Tag = new int[] { 3, procesfncs.Values[i].Load, procesfncs.Values[i].Centrale };
                            trnode.Nodes.Add(node);
                        }
                    }
                }
            }

            // ----------- TimedFncs ----------
            {
                // Timed functions have a single output. They are expanded under code 5 when that
                // output meets all four conditions.
                var timedFncs = table.TimedFncs;
                for (int i = 0; i < timedFncs.Count; i++)
                {
                    if (timedFncs.Values[i].mOutput.mFnc == fnc && timedFncs.Values[i].mOutput.Load == ld)
                    {
                        if ((timedFncs.Values[i].mOutput.Centrale == cen || cen == -1) && searchFunc(timedFncs.Values[i].mOutput))
                        {
                            noOutputs[5].Remove(table.TimedFncs.Values[i].Address.GetHashCode());
                            var node = new TreeNode(shortNames.FncShort[5] + " " + table.GetDisplayString(timedFncs.Values[i].Address, false, true), 2, 2);
                            node.Tag = new int[] { 5, timedFncs.Values[i].Load, timedFncs.Values[i].Centrale };
                            trnode.Nodes.Add(node);
                            ZoekFunctie(5, timedFncs.Values[i].Load, steps, node, -1, notUsed, noOutputs, cachedNodes);
                            if (node.Nodes.Count == 0)
                                AddToNotUsed(5, timedFncs.Values[i].Address.GetHashCode(), notUsed);
                        }
                    }
                }
            }

            // ----------- MotionDetectors ----------
            foreach (var director in table.MotionDetectors)
            {
                // Motion detectors match on fnc and ld only, with no central or criterion test.
                // They are expanded under code 12 with central -1.
                if (director.Value.GetAllFunctionSets().Any(o => o.mFnc == fnc && o.Load == ld))
                {
                    noOutputs[12].Remove(director.Value.Address.GetHashCode());
                    var node = new TreeNode(shortNames.FncShort[12] + " " + table.GetDisplayString(director.Value.Address, false, true), 2, 2);
                    node.Tag = new int[] { 12, director.Value.Load, director.Value.Centrale };
                    trnode.Nodes.Add(node);
                    ZoekFunctie(12, director.Value.Load, steps, node, -1, notUsed, noOutputs, cachedNodes);
                    if (node.Nodes.Count == 0)
                        AddToNotUsed(12, director.Value.Address.GetHashCode(), notUsed);
                }
            }

            // ----------- TransparentFncs ----------
            {
                // Transparent functions have a single output, matched on all four conditions, and
                // are expanded under code 11.
                var transparents = table.TransparentFncs;
                for (int i = 0; i < transparents.Count; i++)
                {
                    if (transparents.Values[i].mOutput.mFnc == fnc && transparents.Values[i].mOutput.Load == ld)
                    {
                        if ((transparents.Values[i].mOutput.Centrale == cen || cen == -1) && searchFunc(transparents.Values[i].mOutput))
                        {
                            noOutputs[11].Remove(table.TransparentFncs.Values[i].Address.GetHashCode());
                            var node = new TreeNode(shortNames.FncShort[11] + " " + table.GetDisplayString(transparents.Values[i].Address, false, true), 2, 2);
                            node.Tag = new int[] { 11, transparents.Values[i].Load, transparents.Values[i].Centrale };
                            trnode.Nodes.Add(node);
                            ZoekFunctie(11, transparents.Values[i].Load, steps, node, -1, notUsed, noOutputs, cachedNodes);
                            if (node.Nodes.Count == 0)
                                AddToNotUsed(11, transparents.Values[i].Address.GetHashCode(), notUsed);
                        }
                    }
                }
            }

            // ----------- InputInterfaces ----------
            var interfaces = table.InputInterfaces;
            // Every input interface is checked in several ways: its buttons for every code, its
            // sensor links when fnc is 20, its audio links when fnc is 31, and its colour zone
            // when fnc is 217. All the resulting nodes are leaves.
            for (int j = 0; j < interfaces.Count; j++)
            {
                var inp = interfaces.Values[j];
                // Each button is tested on four sets: short, long, extra short and extra long. It
                // matches if any one of them meets fnc, ld, central and the criterion.
                for (int k = 0; k < inp.GetButtons().Count; k++)
                {
                    var tempb = inp.GetButtons().Values[k];
                    // Empty button slots are skipped before their sets are read.
                    if (tempb != null &&
                        (
                        (tempb.getSFncSet().mFnc == fnc && tempb.getSFncSet().Load == ld && (tempb.getSFncSet().Centrale == cen || cen == -1) && searchFunc(tempb.getSFncSet())) ||
                        (tempb.getLFncSet().mFnc == fnc && tempb.getLFncSet().Load == ld && (tempb.getLFncSet().Centrale == cen || cen == -1) && searchFunc(tempb.getLFncSet())) ||
                        (tempb.ExtraShort.mFnc == fnc && tempb.ExtraShort.Load == ld && (tempb.ExtraShort.Centrale == cen || cen == -1) && searchFunc(tempb.ExtraShort)) ||
                        (tempb.ExtraLong.mFnc == fnc && tempb.ExtraLong.Load == ld && (tempb.ExtraLong.Centrale == cen || cen == -1) && searchFunc(tempb.ExtraLong))
                        ))
                    {
                        // The text returned by GetText for this interface and button key is
                        // appended to the node label.
                        string text = GetText(j, inp.GetButtons().Keys[k]);
                        var node = new TreeNode(shortNames.FncShort[100] + " " + table.GetDisplayString(tempb.Address, false, true) + text, 1, 1);
                        // Tag {100, InpStart + key, central unit}, so the second element is the
                        // interface's input start plus the button key. For example, a start of 16
                        // and a key of 3 give 19.
                        node.Tag = new int[] { 100, inp.InpStart + inp.GetButtons().Keys[k], inp.Address.CentralUnit };
                        trnode.Nodes.Add(node);
                    }
                }
                // The interface holds a sensor with the searched load. This node's Tag is {fnc,
                // ld}, not {100, address number} as on the other interface nodes.
                if (fnc == 20 && inp.Sensors.Values.Any(sensor => sensor.Load == ld))
                {
                    string text = GetText(j, 254);
                    var node = new TreeNode(shortNames.FncShort[100] + " " + interfaces.Values[j].BusAddress.ToString() + " " + interfaces.Values[j].Name + " ");
                    node.Tag = new int[] { fnc, ld };
                    trnode.Nodes.Add(node);
                }
                // The interface's own sensor zone equals the searched load; the node's Tag holds
                // the interface address number.
                if (fnc == 20 && interfaces.Values[j].mSensorzone == ld)
                {
                    string text = GetText(j, 253);
                    var node = new TreeNode(shortNames.FncShort[100] + " " + interfaces.Values[j].BusAddress.ToString() + " " + interfaces.Values[j].Name + " ");
                    node.Tag = new int[] { 100, interfaces.Values[j].Address.mNr };
                    trnode.Nodes.Add(node);
                }
                // Display entries are only read when the list exists and has items.
                if (fnc == 20 && interfaces.Values[j].SensorDisplayInfo != null && interfaces.Values[j].SensorDisplayInfo.Count > 0)
                {
                    // Only visible display entries are compared. Hidden ones are skipped.
                    foreach (var lcdinfo in interfaces.Values[j].SensorDisplayInfo.Where(sensor => sensor.mVisible))
                    {
                        // The display key is unpacked: the top 8 bits give the central, bits 16 to
                        // 23 give the function and the low 16 bits give the load. For example,
                        // 0x01140007 gives central 1, function 20 and load 7. The central is
                        // compared directly with cen, so a search with cen -1 matches no display
                        // entry.
                        byte lcdAdres = (byte)((lcdinfo.mKey & 0xFF000000) >> 24);
                        byte lcdFnc = (byte)((lcdinfo.mKey & 0x000FF0000) >> 16);
                        short lcdLd = (short)(lcdinfo.mKey & 0x0000FFFF);
                        if (lcdFnc == fnc && lcdLd == ld && lcdAdres == cen)
                        {
                            string text = GetText(j, 253);
                            var node = new TreeNode(shortNames.FncShort[100] + " " + interfaces.Values[j].BusAddress.ToString() + " " + interfaces.Values[j].Name + " ");
                            node.Tag = new int[] { 100, interfaces.Values[j].Address.mNr };
                            trnode.Nodes.Add(node);
                        }
                    }
                }
                // For code 31, an interface with an audio zone of the searched load gets a node
                // tagged {31, ld}.
                if (fnc == 31 && inp.mAudZones.Values.Any(zone => zone.Load == ld))
                {
                    string text = GetText(j, 254);
                    var node = new TreeNode(shortNames.FncShort[100] + " " + interfaces.Values[j].BusAddress.ToString() + " " + interfaces.Values[j].Name + " ");
                    node.Tag = new int[] { 31, ld };
                    trnode.Nodes.Add(node);
                }
                // The interface's own audio zone equals the searched load; the node's Tag holds
                // the interface address number.
                if (fnc == 31 && interfaces.Values[j].mAudiozone == ld)
                {
                    string text = GetText(j, 255);
                    var node = new TreeNode(shortNames.FncShort[100] + " " + interfaces.Values[j].BusAddress.ToString() + " " + interfaces.Values[j].Name + " ");
                    node.Tag = new int[] { 100, interfaces.Values[j].Address.mNr };
                    trnode.Nodes.Add(node);
                }
                // Visible audio display entries are unpacked and compared the same way as the
                // sensor display entries above.
                if (fnc == 31 && interfaces.Values[j].SensorDisplayInfo != null && interfaces.Values[j].AudioDisplayInfo.Count > 0)
                {
                    foreach (var lcdinfo in interfaces.Values[j].AudioDisplayInfo.Where(audioLcd => audioLcd.mVisible))
                    {
                        byte lcdAdres = (byte)((lcdinfo.mKey & 0xFF000000) >> 24);
                        byte lcdFnc = (byte)((lcdinfo.mKey & 0x000FF0000) >> 16);
                        short lcdLd = (short)(lcdinfo.mKey & 0x0000FFFF);
                        if (lcdFnc == fnc && lcdLd == ld && lcdAdres == cen)
                        {
                            string text = GetText(j, 255);
                            var node = new TreeNode(shortNames.FncShort[100] + " " + interfaces.Values[j].BusAddress.ToString() + " " + interfaces.Values[j].Name + " ");
                            node.Tag = new int[] { 100, interfaces.Values[j].Address.mNr };
                            trnode.Nodes.Add(node);
                        }
                    }
                }
                // For code 217, the interface's colour zone is compared with the searched load.
                if (fnc == 217 && interfaces.Values[j].mRgbZone == ld)
                {
                    string text = GetText(j, 252);
                    var node = new TreeNode(shortNames.FncShort[100] + " " + interfaces.Values[j].BusAddress.ToString() + " " + interfaces.Values[j].Name + " ");
                    node.Tag = new int[] { 100, interfaces.Values[j].Address.mNr };
                    trnode.Nodes.Add(node);
                }
            }

            // ----------- Multi-Room Devices (Screen/Audio) ----------
            if (fnc == (int)Functions.AUDIO_PROG || fnc == (int)Functions.LCD_PROG)
            {
                // Only audio and display searches reach this section. It finds the first device
                // whose display info contains the hash code of the searched (cen, fnc, ld)
                // address, and adds one node per room listed on it.
                if (fnc == (int)Functions.AUDIO_PROG)
                {
                    var audiozone = table.GetFunctionList<TTAudioZone>(Functions.AUDIO_PROG, false)
                                         .FirstOrDefault(az => az.Value.GetSensorDisplayInfo().Any(lcdinfo => lcdinfo.mKey == new TTAdres((byte)cen, (byte)fnc, (short)ld).GetHashCode()));
                    if (audiozone.Value.Room.Count > 0)
                    {
                        // Each room value serves as the key into table.Rooms, as the GetText
                        // argument and as the second Tag element of {101, room}.
                        foreach (var raum in audiozone.Value.Room)
                        {
                            string tempstr = GetText(raum, 255);
                            var node = new TreeNode(shortNames.FncShort[101] + " " + table.GetDisplayString(table.Rooms[raum].Address, false, true) + tempstr, 1, 1);
                            node.Tag = new int[] { 101, raum };
                            trnode.Nodes.Add(node);
                        }
                    }
                }
                if (fnc == (int)Functions.LCD_PROG)
                {
                    // This uses the same lookup as the audio case, but over LCD_PROG sensors. Here
                    // table.Rooms[raum] itself, not its Address, is passed to GetDisplayString.
                    var audiozone = table.GetFunctionList<TTSensor>(Functions.LCD_PROG, false)
                                         .FirstOrDefault(az => az.Value.GetSensorDisplayInfo().Any(lcdinfo => lcdinfo.mKey == new TTAdres((byte)cen, (byte)fnc, (short)ld).GetHashCode()));
                    if (audiozone.Value.Room.Count > 0)
                    {
                        foreach (var raum in audiozone.Value.Room)
                        {
                            string tempstr = GetText(raum, 253);
                            var node = new TreeNode(shortNames.FncShort[101] + " " + table.GetDisplayString(table.Rooms[raum], false, true) + tempstr, 1, 1);
                            node.Tag = new int[] { 101, raum };
                            trnode.Nodes.Add(node);
                        }
                    }
                }
            }
        }
    }
}
