/*
 * Keeps each daylight curve's list of tunable white functions in step with the places in the table
 * where that curve is actually applied to them. For every pair of curve and tunable white,
 * SearchCtcReferencesInDoip looks for function sets that target the tunable white and name the
 * curve's address as their daylight curve. It scans the startup and no-action services, clock
 * lines, moods, step functions, logic and process functions, motion detectors and input buttons.
 * If a reference is found, the tunable white is added to the curve when it isn't there yet. If
 * none is found, the link is removed unless the tunable white is flagged as the default for
 * daylight curves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtbase.interfaces.Fix
{
    public static partial class FixTools
    {
        public static DoipTable FixCtcTunableWhiteReferences(this DoipTable doipTable)
        {
            // Curves form the outer loop, so each tunable white is searched once per curve. The
            // work grows with curves times tunable whites times all function sets in the table.
            foreach (var curveSundial in doipTable.DaylightCurves.Select(x => x.Value))
            {
                foreach (var item in doipTable.TunableWhites)
                {
                    // Passes the tunable white's function, centrale and load, and the curve's
                    // address as the daylight curve to look for.
                    var curveRelations = SearchCtcReferencesInDoip(doipTable, item.Value.Fnc, item.Value.Centrale, item.Value.Load, curveSundial.Address);
                    // The existing link is checked against all function sets of the curve, not
                    // only TunableWhiteFunctions, so a tunable white already present anywhere on
                    // the curve is not added twice.
                    if (curveRelations.Any() && !curveSundial.GetAllFunctionSets().Any(x => x.mFnc == item.Value.Fnc && x.Centrale == item.Value.Centrale && x.Load == item.Value.Load))
                    {
                        // Values are copied from the tunable white. TTFncSet's constructor takes
                        // load before centrale, the reverse of the order used in the match above.
                        curveSundial.TunableWhiteFunctions.Add(new TTFncSet(item.Value.Fnc, item.Value.Load, item.Value.Centrale) { NbtType = "t" });
                    }
                    else if (!curveRelations.Any() && !item.Value.IsDefaultUsedForDayLightCurve)
                    {
                        // A tunable white flagged IsDefaultUsedForDayLightCurve keeps its link
                        // even without references. Otherwise the first set on the curve that
                        // matches on function, load and centrale is removed.
                        var defaultFunctionOrDefault = curveSundial.GetAllFunctionSets().FirstOrDefault(x => x.mFnc == item.Value.Fnc && x.Load == item.Value.Load && x.Centrale == item.Value.Centrale);
                        if (defaultFunctionOrDefault != null)
                        {
                            curveSundial.TunableWhiteFunctions.Remove(defaultFunctionOrDefault);
                        }
                    }
                }
            }

            return doipTable;
        }

        /// <summary>
        /// Collects every function set in the table that addresses fnc, cen and ld and whose
        /// daylight curve equals ctcAdress. In this code the caller only tests the result with Any.
        /// </summary>
        private static List<TTFncSet> SearchCtcReferencesInDoip(DoipTable doipTable, Byte fnc, Byte cen, Int16 ld, TTAdres ctcAdress)
        {
            List<TTFncSet> foundInFunctionSets = new List<TTFncSet>();

            // Both services are fetched by the hash of their fixed address and then cast. The
            // lookup and the casts expect both entries to exist with exactly these types.
            TTStartUpService startupService = (TTStartUpService)doipTable.SystemServices[TTAdresses.StartUpService.GetHashCode()];
            TTNoActionService noactionService = (TTNoActionService)doipTable.SystemServices[TTAdresses.ActionTimerService.GetHashCode()];

            if ((startupService.Output.mFnc == fnc) && (startupService.Output.Load == ld))
            {
                // For the startup service, a cen of 0 matches any centrale. The explicit
                // comparisons further down require Centrale == cen exactly.
                if ((startupService.Output.Centrale == cen) || (cen == 0))
                {
                    // The null check keeps Equals from being called on a missing curve.
                    // GetDayLightCurve is called once for the check and again for the comparison.
                    if (startupService.Output.GetDayLightCurve() != null && startupService.Output.GetDayLightCurve().Equals(ctcAdress))
                    {
                        foundInFunctionSets.Add(startupService.Output);
                    }
                }
            }

            // The no-action output is matched through AddresEquals instead of three separate field
            // comparisons.
            if (noactionService.Output.AddresEquals(cen, fnc, ld) && noactionService.Output.GetDayLightCurve() != null && noactionService.Output.GetDayLightCurve().Equals(ctcAdress))
            {
                foundInFunctionSets.Add(noactionService.Output);
            }

            foreach (var item in doipTable.ClockLines)
            {
                // mOutput is null-checked first, so a clock line without an output is skipped
                // rather than throwing.
                if (item.Value.mOutput != null && item.Value.mOutput.AddresEquals(cen, fnc, ld) && item.Value.mOutput.GetDayLightCurve() != null && item.Value.mOutput.GetDayLightCurve().Equals(ctcAdress))
                {
                    foundInFunctionSets.Add(item.Value.mOutput);
                }
            }

            // General moods are matched through their Extfncs values. The moods and step functions
            // below go through GetAllFunctionSets.
            foreach (var item in doipTable.Generalmoods.Values.SelectMany(x => x.Extfncs.Values))
            {
                if (item.mFnc == fnc && item.Load == ld && item.Centrale == cen && item.GetDayLightCurve() != null && item.GetDayLightCurve().Equals(ctcAdress))
                {
                    foundInFunctionSets.Add(item);
                }
            }

            foreach (var item in doipTable.TimedLocalMoods.Values.SelectMany(x => x.GetAllFunctionSets()))
            {
                if (item.mFnc == fnc && item.Load == ld && item.Centrale == cen && item.GetDayLightCurve() != null && item.GetDayLightCurve().Equals(ctcAdress))
                {
                    foundInFunctionSets.Add(item);
                }
            }

            foreach (var item in doipTable.Stepfuncties.Values.SelectMany(x => x.GetAllFunctionSets()))
            {
                if (item.mFnc == fnc && item.Load == ld && item.Centrale == cen && item.GetDayLightCurve() != null && item.GetDayLightCurve().Equals(ctcAdress))
                {
                    foundInFunctionSets.Add(item);
                }
            }

            foreach (var item in doipTable.Localmoods.Values.SelectMany(x => x.GetAllFunctionSets()))
            {
                if (item.mFnc == fnc && item.Load == ld && item.Centrale == cen && item.GetDayLightCurve() != null && item.GetDayLightCurve().Equals(ctcAdress))
                {
                    foundInFunctionSets.Add(item);
                }
            }

            foreach (var item in doipTable.IfElseFncs)
            {
                // From here on, each owner's sets are filtered with a single Where and appended
                // with AddRange. The test is the same as in the loops above.
                foundInFunctionSets.AddRange(item.Value.GetAllFunctionSets().Where(x => x.mFnc == fnc && x.Centrale == cen && x.Load == ld && x.GetDayLightCurve() != null && x.GetDayLightCurve().Equals(ctcAdress)));
            }

            foreach (var item in doipTable.Calculations)
            {
                foundInFunctionSets.AddRange(item.Value.GetAllFunctionSets().Where(x => x.mFnc == fnc && x.Centrale == cen && x.Load == ld && x.GetDayLightCurve() != null && x.GetDayLightCurve().Equals(ctcAdress)));
            }

            foreach (var item in doipTable.Procesfncs)
            {
                foundInFunctionSets.AddRange(item.Value.GetAllFunctionSets().Where(x => x.mFnc == fnc && x.Centrale == cen && x.Load == ld && x.GetDayLightCurve() != null && x.GetDayLightCurve().Equals(ctcAdress)));
            }

            foreach (var item in doipTable.TimedFncs)
            {
                foundInFunctionSets.AddRange(item.Value.GetAllFunctionSets().Where(x => x.mFnc == fnc && x.Centrale == cen && x.Load == ld && x.GetDayLightCurve() != null && x.GetDayLightCurve().Equals(ctcAdress)));
            }

            foreach (var item in doipTable.MotionDetectors)
            {
                foundInFunctionSets.AddRange(item.Value.GetAllFunctionSets().Where(x => x.mFnc == fnc && x.Centrale == cen && x.Load == ld && x.GetDayLightCurve() != null && x.GetDayLightCurve().Equals(ctcAdress)));
            }

            foreach (var item in doipTable.TransparentFncs)
            {
                foundInFunctionSets.AddRange(item.Value.GetAllFunctionSets().Where(x => x.mFnc == fnc && x.Centrale == cen && x.Load == ld && x.GetDayLightCurve() != null && x.GetDayLightCurve().Equals(ctcAdress)));
            }

            foreach (var item in doipTable.InputInterfaces.Select(x => x.Value).SelectMany(x => x.GetButtons()))
            {
                // Buttons are gathered from every input interface. A button entry with a null
                // value is skipped.
                if (item.Value != null)
                {
                    foundInFunctionSets.AddRange(item.Value.GetAllFunctionSets().Where(x => x.mFnc == fnc && x.Centrale == cen && x.Load == ld && x.GetDayLightCurve() != null && x.GetDayLightCurve().Equals(ctcAdress)));
                }
            }


            // An empty list means nothing in the table applies this curve to the given function.
            return foundInFunctionSets;

        }
    }
}
