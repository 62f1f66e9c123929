/*
 * Builds a day-long list of tunable-white colour-temperature segments, with times in minutes since
 * midnight. GetConfigurationItems takes the table's CTC start-to-stop window and splits it into
 * two segments: one rising from the lowest to the highest kelvin, and one falling back to the
 * lowest. When asked, it passes that pair to AutoCompleteConfiguration. That method pads the list
 * so it covers minute 0 to Midnight, either by adding flat filler segments or, when fillers
 * already exist, by re-aligning them with their real neighbours. The list is changed in place and
 * also returned.
 */
using System.Collections.Generic;
using System.Linq;

namespace be.cyladex.nbtfile.doip.CurveConfiguration
{
    public class SinusCurveConfiguratorGenerator
    {
        /// <summary>
        /// 24 * 60 = 1440 minutes. The field is static and not readonly, so one value is shared by
        /// every caller and decides where trailing fillers stop.
        /// </summary>
        public static int Midnight = 24 * 60;

        /// <summary>
        /// Rules: the filler branch reads index 1 and Count - 2, so it needs at least two items and
        /// overwrites the first and last items whether or not they are fillers. The other branch
        /// reads index 0, so an empty list throws.
        /// </summary>
        public List<SinusCurveConfigurationItem> AutoCompleteConfiguration(List<SinusCurveConfigurationItem> listToComplete)
        {
            // Any filler in the list means the list was completed before, so the edge items are
            // only re-synced and nothing is inserted.
            if (listToComplete.Any(x => x.IsFiller))
            { 
                // move start of first entry to midnight
                var firstItem = listToComplete.First();
                // The leading filler ends where the first real segment starts and holds that
                // segment's start kelvin and start couplings flat.
                firstItem.StopTime = listToComplete[1].StartTime;
                firstItem.StartKelvin = listToComplete[1].StartKelvin;
                firstItem.StopKelvin = listToComplete[1].StartKelvin;
                firstItem.IsStartKelvinCoupledToMiniumKelvin = listToComplete[1].IsStartKelvinCoupledToMiniumKelvin;
                firstItem.IsStartKelvinCoupledToMaximumKelvin = listToComplete[1].IsStartKelvinCoupledToMaximumKelvin;
                // The stop couplings copy the neighbour's start couplings, so both ends of the
                // flat filler stay tied to the same limit.
                firstItem.IsStopKelvinCoupledToMiniumKelvin = listToComplete[1].IsStartKelvinCoupledToMiniumKelvin;
                firstItem.IsStopKelvinCoupledToMaximumKelvin = listToComplete[1].IsStartKelvinCoupledToMaximumKelvin;

                // move stop of last entry to midnight
                var lastItem = listToComplete.Last();
                // The trailing filler starts where the last real segment stops and copies that
                // segment's stop kelvin and stop couplings.
                lastItem.StartTime = listToComplete[listToComplete.Count - 2].StopTime;
                lastItem.StartKelvin = listToComplete[listToComplete.Count - 2].StopKelvin;
                lastItem.StopKelvin = listToComplete[listToComplete.Count - 2].StopKelvin;
                // Mirrors the leading filler: both ends of the trailing filler take the
                // neighbour's stop couplings.
                lastItem.IsStartKelvinCoupledToMiniumKelvin = listToComplete[listToComplete.Count - 2].IsStopKelvinCoupledToMiniumKelvin;
                lastItem.IsStartKelvinCoupledToMaximumKelvin = listToComplete[listToComplete.Count - 2].IsStopKelvinCoupledToMaximumKelvin;
                lastItem.IsStopKelvinCoupledToMiniumKelvin = listToComplete[listToComplete.Count - 2].IsStopKelvinCoupledToMiniumKelvin;
                lastItem.IsStopKelvinCoupledToMaximumKelvin = listToComplete[listToComplete.Count - 2].IsStopKelvinCoupledToMaximumKelvin;
            }
            else
            { 
                // insert start of first entry at midnight
                if (listToComplete[0].StartTime != 0)
                {
                    // Flat leading filler from minute 0 to the first start. For example, if the
                    // first segment starts at 420, the filler covers 0 to 420 at that segment's
                    // start kelvin. Unlike the re-sync branch, its couplings are fixed to the
                    // minimum.
                    var x = new SinusCurveConfigurationItem
                    {
                        StartKelvin = listToComplete[0].StartKelvin,
                        StopKelvin = listToComplete[0].StartKelvin,
                        StartTime = 0,
                        StopTime = listToComplete[0].StartTime,
                        IsStartKelvinCoupledToMiniumKelvin = true,
                        IsStartKelvinCoupledToMaximumKelvin = false,
                        IsStopKelvinCoupledToMiniumKelvin = true,
                        IsStopKelvinCoupledToMaximumKelvin = false,
                        IsFiller = true
                    };
                    // Inserted at the front, so the Last() check below still looks at the original
                    // last item.
                    listToComplete.Insert(0, x);
                }

                // insert stop of last entry at midnight
                if (listToComplete.Last().StopTime != Midnight)
                {
                    var lastConfig = listToComplete.Last();
                    // Flat trailing filler. For example, if the last segment stops at 1200, the
                    // filler covers 1200 to 1440 at that stop kelvin.
                    var x = new SinusCurveConfigurationItem
                    {
                        StartKelvin = lastConfig.StopKelvin,
                        StopKelvin = lastConfig.StopKelvin,
                        StartTime = lastConfig.StopTime,
                        StopTime = Midnight,
                        IsStartKelvinCoupledToMiniumKelvin = true,
                        IsStartKelvinCoupledToMaximumKelvin = false,
                        IsStopKelvinCoupledToMiniumKelvin = true,
                        IsStopKelvinCoupledToMaximumKelvin = false,
                        IsFiller = true
                    };
                    listToComplete.Add(x);
                }
            }

            return listToComplete;
        }

        public List<SinusCurveConfigurationItem> GetConfigurationItems(DoipTable doipTable, bool autoComplete)
        {
            // TotalMinutes is truncated to whole minutes, so 07:30 becomes 450.
            var start = (int)(doipTable.GlbVar.CtcStartTime).TotalMinutes;
            var stop = (int)(doipTable.GlbVar.CtcStopTime).TotalMinutes;

            // Index 0 is the minimum, index 1 the maximum, and index 2 the end point, which equals
            // index 0 so the curve ends where it began.
            var kelvinValues = new short[] { 0, 0, 0 };

            //find the mininum & maximum kelvin in whites on the table
            // filter for the white dimmers and save the values of warmwhite and coldwhite
            // if there is no minimum or maximum value take the default one

            short minKelvin = 2500;
            // 2500 and 8000 are used only when the table has no tunable whites.
            short maxKelvin = 8000;
            if (doipTable.TunableWhites.Values.Any())
            {
                // The range spans every tunable white: the lowest warm-white kelvin and the
                // highest cold-white kelvin.
                minKelvin = doipTable.TunableWhites.Values.Select(x => x.GetWarmWhiteKelvin()).Min();
                maxKelvin = doipTable.TunableWhites.Values.Select(x => x.GetColdWhiteKelvin()).Max();
            }
           
            //define mininum
            kelvinValues[0] = minKelvin;
            //define maximum
            kelvinValues[1] = maxKelvin;
            //define staring and ending point 
            kelvinValues[2] = kelvinValues[0];

            

            // Integer division rounds down. Start 420 with stop 1261 gives 420 + 841 / 2 = 840.
            var middle = start + (stop - start) / 2;

            var items = new List<SinusCurveConfigurationItem>();
            // The start is coupled to the minimum and the stop to the maximum. The second half
            // below reverses these flags.
            var configFirstHalf = new SinusCurveConfigurationItem
            {
                StartKelvin = kelvinValues[0],
                StopKelvin = kelvinValues[1],
                StartTime = start,
                StopTime = middle,
                IsStartKelvinCoupledToMiniumKelvin = true,
                IsStartKelvinCoupledToMaximumKelvin = false,
                IsStopKelvinCoupledToMiniumKelvin = false,
                IsStopKelvinCoupledToMaximumKelvin = true,
                IsFiller = false
            };
            var configSecondHalf = new SinusCurveConfigurationItem
            {
                StartKelvin = kelvinValues[1],
                StopKelvin = kelvinValues[2],
                StartTime = middle,
                StopTime = stop,
                IsStartKelvinCoupledToMiniumKelvin = false,
                IsStartKelvinCoupledToMaximumKelvin = true,
                IsStopKelvinCoupledToMiniumKelvin = true,
                IsStopKelvinCoupledToMaximumKelvin = false,
                IsFiller = false
            };

            items.Add(configFirstHalf);
            items.Add(configSecondHalf);

            // Neither item here is a filler, so the insert branch runs. A start of 0 adds no
            // leading filler, and a stop of 1440 adds no trailing one.
            if (autoComplete)
            {
                items = AutoCompleteConfiguration(items);
            }

            return items;
        }

        public bool IsSegmentAutoGenerated(SinusCurveConfigurationItem configuration, List<SinusCurveConfigurationItem> configurations)
        {
            // Returns false for every input; neither argument is read.
            return false;
        }
    }
}
