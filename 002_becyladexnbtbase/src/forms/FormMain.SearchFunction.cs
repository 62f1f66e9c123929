/*
 * Gathers every configured element in the current DoipTable that points at one output address,
 * given as central unit cen, function code fnc and load ld, and appends a TreeNode under trnode
 * for each hit. SearchFunction walks the table one collection at a time in fixed order, from motor
 * groups through moods, logic functions and detectors to input interfaces, and each collection has
 * its own matching rule. Many of them also pass the matching function set through searchCriteria.
 * The caller-supplied cachedResults dictionary, keyed by element address, is shared across
 * sections and calls. Any exception silently ends the walk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.guitable.guitable;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.motors;

namespace be.cyladex.nbtbase.forms
{

    public partial class FormMain : Form
    {
        /// <summary>
        /// Adds child nodes to trnode for each element whose function sets or outputs match cen,
        /// fnc and ld. It returns nothing: the result is the set of nodes appended to trnode, plus
        /// new entries in cachedResults. Most nodes get only a Tag holding the central unit of the
        /// element that refers to the address, and no text. The temperature-sensor and
        /// external-temperature-control nodes also carry display text. A found element may add more
        /// than one node, for example one per matching button or function set. Two entries in one
        /// section can also add two nodes.
        /// </summary>
        private void SearchFunction(Func<TTFncSet, bool> searchCriteria, int fnc, short ld, int steps, TreeNode trnode, byte cen, Dictionary<TTAdres, TreeNode> cachedResults)
        {
            // Fetched before the try block, so a failure while reaching the DoipTable here reaches
            // the caller instead of being swallowed. The short names supply the text prefix for
            // the sensor and external-temperature-control nodes further down.
            ShortNames shortNames = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames;
            // Everything below runs inside one catch-all. If any section throws, the remaining
            // sections are skipped with no error shown, and the nodes added so far stay under
            // trnode.
            try
            {
                // Motor groups match on their own address rather than on a function set:
                // CentralUnit, mFnc and mNr must equal cen, fnc and ld. searchCriteria is not
                // consulted here.
                foreach (TTMotorGroup motorGroup in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.MotorGroups.Values
                    .Where(m => m.Address.CentralUnit == cen && m.Address.mFnc == fnc && m.Address.mNr == ld))
                {
                    // Cache pattern used by most sections. The first time an element address is
                    // found, its new node is stored in cachedResults. Any later hit for that
                    // address, in this call or in another call given the same dictionary, adds a
                    // clone instead.
                    if (cachedResults.ContainsKey(motorGroup.Address))
                    {
                        // A TreeNode can sit in only one node collection at a time, so the cached
                        // instance cannot be added again. Clone copies the node together with the
                        // subtree it has at this moment.
                        trnode.Nodes.Add((TreeNode)cachedResults[motorGroup.Address].Clone());
                    }
                    else
                    {
                        TreeNode tNode = new TreeNode();
                        tNode.Tag = motorGroup.Centrale;
                        trnode.Nodes.Add(tNode);
                        // Add cannot hit a duplicate key here because ContainsKey was checked just
                        // above. Sections further down use the indexer instead, which would
                        // overwrite.
                        cachedResults.Add(motorGroup.Address, tNode);
                    }
                }
                // Tunable white groups and RGB groups use the same address test as motor groups
                // but bypass the cache. Each match always adds a fresh node, even if the same
                // group was found on an earlier call.
                foreach (var tunableWhiteGroup in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TunableWhiteGroups.Values
                   .Where(t => t.Address.CentralUnit == cen && t.Address.mFnc == fnc && t.Address.mNr == ld))
                {
                    var tNode = new TreeNode();
                    tNode.Tag = tunableWhiteGroup.Centrale;
                    trnode.Nodes.Add(tNode);
                }
                foreach (var rgbGroup in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.RgbGroups.Values
                   .Where(r => r.Address.CentralUnit == cen && r.Address.mFnc == fnc && r.Address.mNr == ld))
                {
                    var tNode = new TreeNode();
                    tNode.Tag = rgbGroup.Centrale;
                    trnode.Nodes.Add(tNode);
                }
                // A clock line matches only when its single output has the searched address and
                // also passes searchCriteria.
                foreach (var clockLine in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ClockLines)
                {
                    if (clockLine.Value.mOutput.AddresEquals(cen, fnc, ld) && searchCriteria(clockLine.Value.mOutput))
                    {
                        TreeNode tNode = new TreeNode();
                        tNode.Tag = clockLine.Value.Centrale;
                        trnode.Nodes.Add(tNode);
                    }
                }

                // Sensors come from the generic function list. Each one is read by index through
                // Values.
                var sensorClass = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTSensor>(Functions.Sensoren, false).CreateGenericTTDeviceList();
                for (int i = 0; i < sensorClass.Count; i++)
                {
                    var sens = sensorClass.Values[i];
                    // Only the temperature-sensor branch below adds nodes to the tree.
                    if (sens.IsCyladexTemperatureSensor())
                    {
                        // fnc is cast to byte, so only its low 8 bits take part in the comparison.
                        // For example, a fnc of 258 would be compared as 2.
                        var searchAddress = new TTAdres(cen, (byte)fnc, ld);
                        // The list holds at most one node, because the Any test adds a single
                        // entry when any function set of the sensor matches.
                        var results = new List<TreeNode>();
                        if (sens.GetAllFunctionSets().Any(f => f.AddresEquals(searchAddress)))
                        {
                            // Text is the sensor function's short name, a space, and the display
                            // string of the sensor's address. Image index 2 is used for both the
                            // normal and the selected image.
                            results.Add(new TreeNode(shortNames.FncShort[(int)Functions.Sensoren] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(sensorClass.Values[i].Address), 2, 2));
                        }
                        foreach (var resultNode in results)
                        {
                            resultNode.Tag = sensorClass.Values[i].Centrale;
                            trnode.Nodes.Add(resultNode);
                        }
                    }
                    else
                    {
                        if (sens.GetSensType() != 6 && sens.GetSensType() != 104 && sens.GetSensType() != 101 && sens.GetSensType() != 106)
                        {
                            if ((int)sens.HeatingControlMethode == fnc && sens.HeatingOutput1.Load == ld)
                            {
                                if (sens.Centrale == cen || cen == -1)
                                {
                                    var findingNode = new TreeNode(shortNames.FncShort[(int)Functions.Sensoren] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(sensorClass.Values[i].Address), 2, 2);
                                    findingNode.Tag = sensorClass.Values[i].Centrale;
                                }

                            }
                        }
                       
                    }

                }
                // General moods check a different set of function sets depending on fnc: relay
                // sets for Relais, dimmer sets for Dimmer, and the Extfncs values for any other
                // function. searchCriteria is not applied.
                var generalMoodClass = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Generalmoods;
                for (int i = 0; i < generalMoodClass.Count; i++)
                {
                    var found = false;
                    if (fnc == (int) Functions.Relais)
                    {
                        if (generalMoodClass.Values[i].RelayFunctionSets.Any(f => f.AddresEquals(cen, fnc, ld)))
                        {
                            found = true;
                        }
                    }
                    else if (fnc == (int) Functions.Dimmer)
                    {
                        if (generalMoodClass.Values[i].DimmerFunctionSets.Any(f => f.AddresEquals(cen, fnc, ld)))
                        {
                            found = true;
                        }
                    }
                    else
                    {
                        if (generalMoodClass.Values[i].Extfncs.Values.Any(f => f.AddresEquals(cen, fnc, ld)))
                        {
                            found = true;
                        }
                    }

                    // A found general mood goes through the address cache like the motor groups.
                    if (found)
                    {
                        if (cachedResults.ContainsKey(generalMoodClass.Values[i].Address))
                        {
                            trnode.Nodes.Add((TreeNode)cachedResults[generalMoodClass.Values[i].Address].Clone());
                        }
                        else
                        {
                            TreeNode tNode = new TreeNode();
                            tNode.Tag = generalMoodClass.Values[i].Centrale;
                            trnode.Nodes.Add(tNode);
                            cachedResults.Add(generalMoodClass.Values[i].Address, tNode);
                        }
                    }

                }

                // Each astro clock event action carries a function set in Item3. It matches when
                // its function and load equal fnc and ld and its central equals cen.
                foreach (var astroClock in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.AstroClocks) {
                    foreach (var value in astroClock.Value.EventAction) {
                        if (value.Item3.mFnc == fnc && value.Item3.Load == ld) {
                            if (value.Item3.Centrale == cen || cen == -1)
                            {
                                TreeNode tNode = new TreeNode();
                                tNode.Tag = astroClock.Value.Centrale;
                                trnode.Nodes.Add(tNode);
                                // The break stops after the first matching event, so one astro
                                // clock adds at most one node even if several of its events target
                                // the address.
                                break;
                            }
                        }
                    }
                }


                // Timed local moods, step functions and local moods share one rule. A mood is
                // found when any of its first ten outputs has function fnc, load ld, a matching
                // central, and passes searchCriteria.
                var timedMoodClass = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TimedLocalMoods;
                for (int i = 0; i < timedMoodClass.Count; i++)
                {
                    bool found = false;
                    // Exactly ten outputs are read, so each mOutput must hold at least ten
                    // entries. A shorter array throws, and the outer catch then ends the whole
                    // search.
                    for (int j = 0; j < 10; j++)
                    {
                        if (timedMoodClass.Values[i].mOutput[j].mFnc == fnc && timedMoodClass.Values[i].mOutput[j].Load == ld)
                        {
                            if (timedMoodClass.Values[i].mOutput[j].Centrale == cen || cen == -1)
                            {
                                if (searchCriteria(timedMoodClass.Values[i].mOutput[j]))
                                {
                                    found = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (found)
                    {
                        // When FunctionIsParent returns true for trnode, the Pauze function and
                        // this mood's key, the else branch adds a plain node and leaves
                        // cachedResults untouched. Otherwise the usual cache pattern applies.
                        if (!FunctionIsParent(trnode, (int)Functions.Pauze, timedMoodClass.Keys[i]))
                        {
                            if (cachedResults.ContainsKey(timedMoodClass.Values[i].Address))
                            {
                                trnode.Nodes.Add((TreeNode)cachedResults[timedMoodClass.Values[i].Address].Clone());
                            }
                            else
                            {
                                TreeNode tNode = new TreeNode();
                                tNode.Tag = timedMoodClass.Values[i].Centrale;
                                trnode.Nodes.Add(tNode);
                                cachedResults.Add(timedMoodClass.Values[i].Address, tNode);
                            }
                        }
                        else
                        {
                            // This node is never stored in cachedResults, so a later hit on the
                            // same mood creates another fresh node rather than a clone.
                            TreeNode tNode = new TreeNode();
                            tNode.Tag = timedMoodClass.Values[i].Centrale;
                            trnode.Nodes.Add(tNode);
                        }
                    }
                }
                // Same ten-output test as the timed local moods, but with no FunctionIsParent
                // check; a match always uses the cache.
                var stepClass = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Stepfuncties;
                for (int i = 0; i < stepClass.Count; i++)
                {
                    bool found = false;
                    for (int j = 0; j < 10; j++)
                    {
                        if (stepClass.Values[i].mOutput[j].mFnc == fnc && stepClass.Values[i].mOutput[j].Load == ld)
                        {
                            if (stepClass.Values[i].mOutput[j].Centrale == cen || cen == -1)
                            {
                                if (searchCriteria(stepClass.Values[i].mOutput[j]))
                                {
                                    found = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (found)
                    {
                        if (cachedResults.ContainsKey(stepClass.Values[i].Address))
                        {
                            trnode.Nodes.Add((TreeNode)cachedResults[stepClass.Values[i].Address].Clone());
                        }
                        else
                        {
                            TreeNode tNode = new TreeNode();
                            tNode.Tag = stepClass.Values[i].Centrale;
                            trnode.Nodes.Add(tNode);
                            cachedResults.Add(stepClass.Values[i].Address, tNode);
                        }
                    }
                }
                // Local moods repeat the step-function rule: ten outputs, each tested on function,
                // load, central and searchCriteria, and a match cached by address.
                var mainMoodClass = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Localmoods;
                for (int i = 0; i < mainMoodClass.Count; i++)
                {
                    bool found = false;
                    for (int j = 0; j < 10; j++)
                    {
                        if (mainMoodClass.Values[i].mOutput[j].mFnc == fnc && mainMoodClass.Values[i].mOutput[j].Load == ld)
                        {
                            if (mainMoodClass.Values[i].mOutput[j].Centrale == cen || cen == -1)
                            {
                                if (searchCriteria(mainMoodClass.Values[i].mOutput[j]))
                                {
                                    found = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (found)
                    {
                        if (cachedResults.ContainsKey(mainMoodClass.Values[i].Address))
                        {
                            trnode.Nodes.Add((TreeNode)cachedResults[mainMoodClass.Values[i].Address].Clone());
                        }
                        else
                        {
                            TreeNode tNode = new TreeNode();
                            tNode.Tag = mainMoodClass.Values[i].Centrale;
                            trnode.Nodes.Add(tNode);
                            cachedResults.Add(mainMoodClass.Values[i].Address, tNode);
                        }
                    }
                }

                // RGB and tunable white elements are examined only when fnc is Dimmer. Their
                // function sets are then compared with cen, ld and the fixed function code 2
                // rather than with fnc.
                var ttList = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rgbs;
                foreach (var rgb in ttList)
                {
                    if (fnc == (int)Functions.Dimmer)
                    {
                        if (rgb.Value.GetAllFunctionSets().Any(f => f.AddresEquals(cen, 2, ld)))
                        {
                            if (cachedResults.ContainsKey(rgb.Value.Address))
                            {
                                trnode.Nodes.Add((TreeNode)cachedResults[rgb.Value.Address].Clone());
                            }
                            else
                            {
                                TreeNode tNode = new TreeNode();
                                tNode.Tag = rgb.Value.Centrale;
                                trnode.Nodes.Add(tNode);
                                cachedResults.Add(rgb.Value.Address, tNode);
                            }
                        }
                    }


                }
                // Same rule and cache handling as the RGB section directly above.
                var ttList2 = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TunableWhites;
                foreach (var tunableWhite in ttList2)
                {
                    if (fnc == (int)Functions.Dimmer)
                    {
                        if (tunableWhite.Value.GetAllFunctionSets().Any(f => f.AddresEquals(cen, 2, ld)))
                        {
                            if (cachedResults.ContainsKey(tunableWhite.Value.Address))
                            {
                                trnode.Nodes.Add((TreeNode)cachedResults[tunableWhite.Value.Address].Clone());
                            }
                            else
                            {
                                TreeNode tNode = new TreeNode();
                                tNode.Tag = tunableWhite.Value.Centrale;
                                trnode.Nodes.Add(tNode);
                                cachedResults.Add(tunableWhite.Value.Address, tNode);
                            }
                        }
                    }


                }

                // Constant light controls match when any of their function sets equals the
                // searched address. For sensor searches, that address comes from the lookup below.
                var ttList3 = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ConstantLightControls;
                foreach (var clc in ttList3)
                {
                    int centralToSearch = cen;
                    int loadToSearch = ld; 
                    // For a sensor search, the searched central and load are taken from the
                    // searched sensor. When there is none, cen and ld are used unchanged.
                    if (fnc == (int)Functions.Sensoren)
                    {
                        // The sensor is picked by its central and load matching cen and ld, and by
                        // its address function equalling fnc. The first such sensor wins. The
                        // lookup runs again for each constant light control.
                        var sensor = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTSensor>(Functions.Sensoren, false)
                            .Where(x => x.Value.Address.mFnc == fnc && x.Value.Centrale == cen && x.Value.Load == ld)
                            .Select(xx => xx.Value).FirstOrDefault();
                        // The null-conditional operator keeps centralToSearch and loadToSearch at
                        // cen and ld when FirstOrDefault found no sensor.
                        centralToSearch = sensor?.Centrale ?? centralToSearch;
                        loadToSearch = sensor?.Load ?? loadToSearch;
                    }
                    if (clc.Value.GetAllFunctionSets().Any(f => f.AddresEquals(centralToSearch, fnc, loadToSearch)))
                    {
                        if (cachedResults.ContainsKey(clc.Value.Address))
                        {
                            trnode.Nodes.Add((TreeNode)cachedResults[clc.Value.Address].Clone());
                        }
                        else
                        {
                            TreeNode tNode = new TreeNode();
                            tNode.Tag = clc.Value.Centrale;
                            trnode.Nodes.Add(tNode);
                            cachedResults.Add(clc.Value.Address, tNode);
                        }
                    }
                }
                // Daylight curves match through their function sets.
                foreach (var store in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.DaylightCurves.Values
                    .Where(x => x.GetAllFunctionSets().Any(m => m.AddresEquals(cen, fnc, ld))))
                {
                    var tNode = new TreeNode();
                    tNode.Tag = store.Centrale;
                    trnode.Nodes.Add(tNode);
                }
                // External temperature controls are listed as ventilation engines. Each one is
                // matched on its single Output.
                var extTempCtrlClass = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTVentilationEngine>(Functions.ExterneTemperatuurControle, false).CreateGenericTTDeviceList();
                foreach (var ventEng in extTempCtrlClass)
                {
                    // Unlike most sections, this test needs all three parts of Output to match
                    // exactly and does not call searchCriteria.
                    if (ventEng.Value.Output.mFnc == fnc && ventEng.Value.Output.Centrale == cen && ventEng.Value.Output.Load == ld)
                    {
                        if (cachedResults.ContainsKey(ventEng.Value.Address))
                        {
                            trnode.Nodes.Add((TreeNode)cachedResults[ventEng.Value.Address].Clone());
                        }
                        else
                        {
                            // The new node is cached by the engine's address, so later hits add a
                            // clone of this labelled node.
                            TreeNode e = new TreeNode(shortNames.FncShort[(int)Functions.ExterneTemperatuurControle] + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(ventEng.Value.Address), 2, 2);
                            // The Tag here is an int array rather than a central value. Code that
                            // reads Tag from these results therefore meets more than one type.
                            e.Tag = new int[]
                            {
                                    18,
                                    ventEng.Value.Load,
                                    ventEng.Value.Centrale
                            };
                            trnode.Nodes.Add(e);
                            cachedResults.Add(ventEng.Value.Address, e);
                        }
                    }
                }

                // Motor functions delegate the whole address test to SearchDeviceInFunctionSets.
                // Matches are not cached, so each hit adds a fresh node.
                var ttList4 = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.MotorFncs;
                for (int i = 0; i < ttList4.Count; i++)
                {
                    if (ttList4.Values[i].SearchDeviceInFunctionSets(cen, fnc, ld))
                    {
                        TreeNode tNode = new TreeNode();
                        tNode.Tag = ttList4.Values[i].Centrale;
                        trnode.Nodes.Add(tNode);
                    }
                }
                var ttList5 = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.FanFncs;
                for (int i = 0; i < ttList5.Count; i++)
                {
                    // Because && binds tighter than ||, this is two complete tests: one on the
                    // light output mOutplight and one on the fan output mOutpfan, each with
                    // function, load, central and searchCriteria. Either one suffices.
                    if (ttList5.Values[i].mOutplight.mFnc == fnc && ttList5.Values[i].mOutplight.Load == ld && (ttList5.Values[i].mOutplight.Centrale == cen || cen == -1) && searchCriteria(ttList5.Values[i].mOutplight) || ttList5.Values[i].mOutpfan.mFnc == fnc && ttList5.Values[i].mOutpfan.Load == ld && (ttList5.Values[i].mOutpfan.Centrale == cen || cen == -1) && searchCriteria(ttList5.Values[i].mOutpfan))
                    {
                        TreeNode tNode = new TreeNode();
                        tNode.Tag = ttList5.Values[i].Centrale;
                        trnode.Nodes.Add(tNode);
                    }
                }
                // Fan and fan-coil functions are examined only when fnc is Relais.
                if (fnc == (int)Functions.Relais)
                {
                    var fans = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.VentFncs;
                    foreach (var fan in fans)
                    {
                        // Only the fan's own central is compared with cen. Each function set is
                        // then tested on load and searchCriteria alone, not on its function code.
                        if (fan.Value.Centrale == cen)
                        {
                            foreach (var fnset in fan.Value.FunctionSetList.Values)
                            {
                                // A node is added for every matching function set, so a single fan
                                // can contribute several nodes.
                                if (fnset.Load == ld && searchCriteria(fnset))
                                {
                                    TreeNode tNode = new TreeNode();
                                    tNode.Tag = fan.Value.Centrale;
                                    trnode.Nodes.Add(tNode);
                                }
                            }
                        }                        
                    }
                    // Same rule as the fans above, applied to fan coils: central from the element,
                    // load and searchCriteria per function set, and one node per match.
                    var fanCoils = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.FanCoilFncs;
                    foreach (var fanCoil in fanCoils)
                    {
                        if (fanCoil.Value.Centrale == cen)
                        {
                            foreach (var fnset in fanCoil.Value.FunctionSetList.Values)
                            {
                                if (fnset.Load == ld && searchCriteria(fnset))
                                {
                                    TreeNode tNode = new TreeNode();
                                    tNode.Tag = fanCoil.Value.Centrale;
                                    trnode.Nodes.Add(tNode);
                                }
                            }
                        }
                    }
                }
                // Conditions are checked across outputs 0 to 4, reached through GetOutput.
                // searchCriteria is not applied to them.
                var ttList6 = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Conditions;
                for (int i = 0; i < ttList6.Count; i++)
                {
                    // The nested parentheses form a plain chain of alternatives. The condition
                    // matches if any one of the five outputs has function fnc, load ld and a
                    // matching central.
                    if (ttList6.Values[i].GetOutput(0).mFnc == fnc && ttList6.Values[i].GetOutput(0).Load == ld && (ttList6.Values[i].GetOutput(0).Centrale == cen || cen == -1) || (ttList6.Values[i].GetOutput(1).mFnc == fnc && ttList6.Values[i].GetOutput(1).Load == ld && (ttList6.Values[i].GetOutput(1).Centrale == cen || cen == -1) || (ttList6.Values[i].GetOutput(2).mFnc == fnc && ttList6.Values[i].GetOutput(2).Load == ld && (ttList6.Values[i].GetOutput(2).Centrale == cen || cen == -1) || (ttList6.Values[i].GetOutput(3).mFnc == fnc && ttList6.Values[i].GetOutput(3).Load == ld && (ttList6.Values[i].GetOutput(3).Centrale == cen || cen == -1) || ttList6.Values[i].GetOutput(4).mFnc == fnc && ttList6.Values[i].GetOutput(4).Load == ld && (ttList6.Values[i].GetOutput(4).Centrale == cen || cen == -1)))))
                    {
                        TreeNode tNode = new TreeNode();
                        tNode.Tag = ttList6.Values[i].Centrale;
                        trnode.Nodes.Add(tNode);
                    }
                }
                // If-else functions match when the condition set, the false branch or the true
                // branch has the searched address and passes searchCriteria.
                var ttList7 = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.IfElseFncs;
                for (int i = 0; i < ttList7.Count; i++)
                {
                    if (ttList7.Values[i].mCondition.mFnc == fnc && ttList7.Values[i].mCondition.Load == ld && (ttList7.Values[i].mCondition.Centrale == cen || cen == -1) && searchCriteria(ttList7.Values[i].mCondition) || (ttList7.Values[i].mConfalse.mFnc == fnc && ttList7.Values[i].mConfalse.Load == ld && (ttList7.Values[i].mConfalse.Centrale == cen || cen == -1) && searchCriteria(ttList7.Values[i].mConfalse) || ttList7.Values[i].mContrue.mFnc == fnc && ttList7.Values[i].mContrue.Load == ld && (ttList7.Values[i].mContrue.Centrale == cen || cen == -1) && searchCriteria(ttList7.Values[i].mContrue)))
                    {
                        if (cachedResults.ContainsKey(ttList7.Values[i].Address))
                        {
                            trnode.Nodes.Add((TreeNode)cachedResults[ttList7.Values[i].Address].Clone());
                        }
                        else
                        {
                            TreeNode tNode = new TreeNode();
                            tNode.Tag = ttList7.Values[i].Centrale;
                            trnode.Nodes.Add(tNode);
                            // The indexer is used instead of Add. Since ContainsKey was just
                            // checked, this has the same effect here.
                            cachedResults[ttList7.Values[i].Address] = tNode;
                        }
                    }
                }

                // Audio zone groups delegate the test to SearchDeviceInFunctionSets.
                foreach (var item in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTDevice>(Functions.Audiozonegroep, false).CreateGenericTTDeviceList())
                {
                    // This inner catch covers one item only. A group that throws is skipped and
                    // the loop continues with the next one, instead of the outer catch ending the
                    // whole search.
                    try
                    {
                        if (item.Value.SearchDeviceInFunctionSets(cen, fnc, ld))
                        {
                            TreeNode tNode = new TreeNode();
                            tNode.Tag = item.Value.Centrale;
                            trnode.Nodes.Add(tNode);
                        }
                    }
                    catch (Exception)
                    {

                    }
                }

                var ttList8 = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Procesfncs;
                for (int i = 0; i < ttList8.Count; i++)
                {
                    // found1 records a match on the check function mChk. found2 records a match on
                    // the output mOutp and is only evaluated when mChk did not match, so at most
                    // one flag is set.
                    bool found1 = false;
                    bool found2 = false;
                    // check first function
                    if (ttList8.Values[i].mChk.mFnc == fnc && ttList8.Values[i].mChk.Load == ld)
                    {
                        if (ttList8.Values[i].mChk.Centrale == cen || cen == -1)
                        {
                            if (searchCriteria(ttList8.Values[i].mChk))
                            {
                                found1 = true;
                            }
                        }
                    }
                    // now check second function
                    
                    if (!found1 && ttList8.Values[i].mOutp.mFnc == fnc && ttList8.Values[i].mOutp.Load == ld)
                    {
                        if (ttList8.Values[i].mOutp.Centrale == cen || cen == -1)
                        {
                            if (searchCriteria(ttList8.Values[i].mOutp))
                            {
                                found2 = true;
                            }
                        }
                    }
                    if (found1 || found2)
                    {                        
                        // When only the output matched and FunctionIsParent returns true for this
                        // process function's key, an orange node is added and kept out of the
                        // cache. Every other match goes through the usual cache pattern.
                        if (!found1 && FunctionIsParent(trnode, (int)Functions.Procesfunctie, ttList8.Keys[i]))
                        {
                            TreeNode cNode = new TreeNode();
                            cNode.ForeColor = System.Drawing.Color.Orange;
                            cNode.Tag = ttList8.Values[i].Centrale;
                            trnode.Nodes.Add(cNode);
                        } else
                        {
                            if (cachedResults.ContainsKey(ttList8.Values[i].Address))
                            {
                                trnode.Nodes.Add((TreeNode)cachedResults[ttList8.Values[i].Address].Clone());
                            }
                            else
                            {
                                TreeNode tNode = new TreeNode();
                                tNode.Tag = ttList8.Values[i].Centrale;
                                trnode.Nodes.Add(tNode);
                                cachedResults[ttList8.Values[i].Address] = tNode;
                            }

                        }
                    }
                  
                }
                // Messages and alarms are searched only for the annunciator function. For them, ld
                // is compared with a display number rather than with a load.
                var ttList9 = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Messages;
                var ttList10 = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Alarms;
                if (fnc == (int)Functions.Annunciatorfunctie)
                {
                    for (int i = 0; i < ttList9.Count; i++)
                    {
                        // The interface entry must be keyed by cen, be visible and show display
                        // ld. FirstOrDefault yields the default pair when nothing matches, and the
                        // comparison with default on the next line treats that as no match.
                        var lcdInfo = ttList9.Values[i].mInterfaces.FirstOrDefault(x => x.Value.mVisible && x.Value.mDisplayNmr == ld && x.Key == cen);
                        if (!lcdInfo.Equals(default(KeyValuePair<int, LcdInfo>)) && lcdInfo.Value.mVisible)
                        {
                            // An extra gate applies on top of the address match. Either some input
                            // interface reports IsMessageTP, or the first GUI whose type is not
                            // DoipGuiTable supports messages. The Any call runs first, so First is
                            // reached only when such a GUI exists and cannot throw for want of
                            // one.
                            if (WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Any(x => x.Value.IsMessageTP())
                                || (WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis.Any(x => x.Value.GetType() != typeof(DoipGuiTable))
                                && WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis.First(x => x.Value.GetType() != typeof(DoipGuiTable)).Value.SupportsMessages()))
                            {
                                TreeNode tNode = new TreeNode();
                                tNode.Tag = ttList9.Values[i].Centrale;
                                trnode.Nodes.Add(tNode);
                            }                            
                        }
                    }
                    // Alarms use exactly the same display lookup and message-support gate as the
                    // messages above.
                    for (int i = 0; i < ttList10.Count; i++)
                    {
                        var lcdInfo = ttList10.Values[i].mInterfaces.FirstOrDefault(x => x.Value.mVisible && x.Value.mDisplayNmr == ld && x.Key == cen);
                        if (!lcdInfo.Equals(default(KeyValuePair<int, LcdInfo>)) && lcdInfo.Value.mVisible)
                        {
                            if (WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Any(x => x.Value.IsMessageTP())
                                || (WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis.Any(x => x.Value.GetType() != typeof(DoipGuiTable))
                                && WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis.First(x => x.Value.GetType() != typeof(DoipGuiTable)).Value.SupportsMessages()))
                            {
                                TreeNode tNode = new TreeNode();
                                tNode.Tag = ttList10.Values[i].Centrale;
                                trnode.Nodes.Add(tNode);
                            }
                        }
                    }
                }
                // Timed functions match on their single output through function, load, central and
                // searchCriteria. A match is cached by address.
                var ttList11 = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TimedFncs;
                for (int i = 0; i < ttList11.Count; i++)
                {
                    if (ttList11.Values[i].mOutput.mFnc == fnc && ttList11.Values[i].mOutput.Load == ld)
                    {
                        if (ttList11.Values[i].mOutput.Centrale == cen || cen == -1)
                        {
                            if (searchCriteria(ttList11.Values[i].mOutput))
                            {
                                if (cachedResults.ContainsKey(ttList11.Values[i].Address))
                                {
                                    trnode.Nodes.Add((TreeNode)cachedResults[ttList11.Values[i].Address].Clone());
                                }
                                else
                                {
                                    TreeNode tNode = new TreeNode();
                                    tNode.Tag = ttList11.Values[i].Centrale;
                                    trnode.Nodes.Add(tNode);
                                    cachedResults[ttList11.Values[i].Address] = tNode;
                                }
                            }
                        }
                    }
                }

                // Presence detectors match when any of their function sets has the searched
                // address. searchCriteria is not applied, and a match is cached by address.
                foreach (var detector in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTMotionDetector>(Functions.PresentieDetector, false))
                {
                    var matchingFncSets = detector.Value.GetAllFunctionSets().Any(f => f.AddresEquals(cen, fnc, ld));
                    if (matchingFncSets)
                    {
                        if (cachedResults.ContainsKey(detector.Value.Address))
                        {
                            trnode.Nodes.Add((TreeNode)cachedResults[detector.Value.Address].Clone());
                        } else
                        {
                            TreeNode tNode = new TreeNode();
                            tNode.Tag = detector.Value.Centrale;
                            trnode.Nodes.Add(tNode);
                            cachedResults[detector.Value.Address] = tNode;
                        }
                    }
                }
                
                // Transparent functions follow the timed-function rule: single output, full
                // address test plus searchCriteria, and a cached node.
                var ttList12 = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TransparentFncs;
                for (int i = 0; i < ttList12.Count; i++)
                {
                    if (ttList12.Values[i].mOutput.mFnc == fnc && ttList12.Values[i].mOutput.Load == ld)
                    {
                        if (ttList12.Values[i].mOutput.Centrale == cen || cen == -1)
                        {
                            if (searchCriteria(ttList12.Values[i].mOutput))
                            {
                                if (cachedResults.ContainsKey(ttList12.Values[i].Address))
                                {
                                    trnode.Nodes.Add((TreeNode)cachedResults[ttList12.Values[i].Address].Clone());
                                }
                                else
                                {
                                    TreeNode tNode = new TreeNode();
                                    tNode.Tag = ttList12.Values[i].Centrale;
                                    trnode.Nodes.Add(tNode);
                                    cachedResults[ttList12.Values[i].Address] = tNode;
                                }
                            }
                        }
                    }
                }
                // Video door phones compare their one function set with the address. The tag comes
                // from Address.CentralUnit rather than from a Centrale property.
                foreach (var gsm in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.VideoDoorPhones)
                {
                    if (gsm.Value.mFncSet.AddresEquals(cen, fnc, ld))
                    {
                        TreeNode tNode = new TreeNode();
                        tNode.Tag = gsm.Value.Address.CentralUnit;
                        trnode.Nodes.Add(tNode);
                    }
                }

                // Each input interface is examined in several ways: button function sets, then
                // sensor, audio and RGB zone settings depending on fnc.
                var interfaces = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces;
                for (int i = 0; i < interfaces.Count; i++)
                {
                    var oneinterface = interfaces.Values[i];
                    // Each button is tested on four function sets: short, long, extra short and
                    // extra long. Any one that matches adds a node, so an interface can add one
                    // node per matching button.
                    foreach (var oneButton in oneinterface.GetButtons())
                    {
                        var button = oneButton.Value;
                        // Empty button slots are skipped.
                        if (button != null)
                        {
                            if (button.getSFncSet().mFnc == fnc && button.getSFncSet().Load == ld && ((button.getSFncSet().Centrale == cen || cen == -1) && searchCriteria(button.getSFncSet()))
                                || button.getLFncSet().mFnc == fnc && button.getLFncSet().Load == ld && ((button.getLFncSet().Centrale == cen || cen == -1) && searchCriteria(button.getLFncSet()))
                                || (button.ExtraShort.mFnc == fnc && button.ExtraShort.Load == ld && (button.ExtraShort.Centrale == cen || cen == -1) && searchCriteria(button.ExtraShort) || button.ExtraLong.mFnc == fnc && button.ExtraLong.Load == ld && (button.ExtraLong.Centrale == cen || cen == -1) && searchCriteria(button.ExtraLong)))
                            {
                                TreeNode tNode = new TreeNode();
                                tNode.Tag = oneinterface.BusAddress.CentralUnit;
                                trnode.Nodes.Add(tNode);
                            }
                        }
                    }
                    // Sensor and audio sections run once per interface, so one interface can add
                    // several nodes: one when any of its entries has function fnc, one when its zone equals
                    // ld, and one per matching display entry.
                    if (fnc == (int)Functions.Sensoren)
                    {
                        // This node is tagged with cen, not with the interface's central. It is
                        // added whenever the interface has any sensor of function fnc, whatever its load.
                        if (oneinterface.Sensors.Values.Any(x=> x.Fnc == fnc))
                        {
                            TreeNode tNode = new TreeNode();
                            tNode.Tag = cen;
                            trnode.Nodes.Add(tNode);
                        }                  

                        // Here ld is compared with the interface's sensor zone number. The tag is
                        // the interface's own central unit.
                        if (interfaces.Values[i].mSensorzone == ld)
                        {
                            TreeNode tNode = new TreeNode();
                            tNode.Tag = interfaces.Values[i].Address.CentralUnit;
                            trnode.Nodes.Add(tNode);
                        }

                        // The null and Count guards let interfaces without sensor display entries
                        // skip the loop.
                        if (interfaces.Values[i].SensorDisplayInfo != null && interfaces.Values[i].SensorDisplayInfo.Count > 0)
                        {
                            foreach (var sensorInfo in interfaces.Values[i].SensorDisplayInfo.Where(x=> x.mVisible == true))
                            {
                                // mKey packs three fields: bits 24 to 31 are compared with cen,
                                // bits 16 to 23 with fnc, and bits 0 to 15 with ld. For example, a
                                // key of 0x01020003 gives 1, 2 and 3.
                                byte skey = (byte)((sensorInfo.mKey & 0xff000000) >> (3 * 8));
                                byte ssubkey = (byte)((sensorInfo.mKey & 0x00ff0000) >> 16);
                                short ssubsubkey = (short)(sensorInfo.mKey & 0x0000ffff);
                                // One node is added for each visible display entry whose packed
                                // key matches, so repeated entries add repeated nodes.
                                if (ssubkey == fnc && ssubsubkey == ld && skey == cen)
                                {
                                    TreeNode tNode = new TreeNode();
                                    tNode.Tag = interfaces.Values[i].Address.CentralUnit;
                                    trnode.Nodes.Add(tNode);
                                }
                            }
                        }
                    }
                    
                    
                    

                    // The audio section mirrors the sensor section: zone list, zone number, then
                    // packed display keys.
                    if (fnc == (int)Functions.Audiozonefunctie)
                    {
                        // Tagged with cen whenever the interface has any audio zone of function fnc,
                        // regardless of ld.
                        if (interfaces.Values[i].mAudZones.Values.Any(x=> x.Fnc == fnc))
                        {
                            TreeNode tNode = new TreeNode();
                            tNode.Tag = cen;
                            trnode.Nodes.Add(tNode);
                        }                        

                        // Here ld is compared with the interface's audio zone number.
                        if (interfaces.Values[i].mAudiozone == ld)
                        {
                            TreeNode tNode = new TreeNode();
                            tNode.Tag = interfaces.Values[i].Address.CentralUnit;
                            trnode.Nodes.Add(tNode);
                        }                        

                        if (interfaces.Values[i].AudioDisplayInfo != null && interfaces.Values[i].AudioDisplayInfo.Count > 0)
                        {
                            foreach (var audioInfo in interfaces.Values[i].AudioDisplayInfo.Where(x => x.mVisible == true))
                            {
                                // Audio display keys are unpacked the same way as the sensor keys:
                                // top byte for the central, next byte for the function, low 16
                                // bits for the load.
                                byte akey = (byte)((audioInfo.mKey & 0xff000000) >> (3 * 8));
                                byte asubkey = (byte)((audioInfo.mKey & 0x00ff0000) >> 16);
                                short asubsubkey = (short)(audioInfo.mKey & 0x0000ffff);
                                if (asubkey == fnc && asubsubkey == ld && akey == cen)
                                {
                                    TreeNode tNode = new TreeNode();
                                    tNode.Tag = interfaces.Values[i].Address.CentralUnit;
                                    trnode.Nodes.Add(tNode);
                                }
                            }
                        }
                    }
                    // For RGB searches, only the interface's RGB zone number is compared with ld.
                    // No central or display check is made.
                    if (fnc == (int)Functions.Rgb && interfaces.Values[i].mRgbZone == ld)
                    {
                        TreeNode tNode = new TreeNode();
                        tNode.Tag = interfaces.Values[i].Address.CentralUnit;
                        trnode.Nodes.Add(tNode);
                    }

                }
            }
            catch (Exception)
            {

            }
        }
    }
 }
