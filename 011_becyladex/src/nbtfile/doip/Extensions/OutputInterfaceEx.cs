/*
 * Gathers the outputs of an OutputInterface into flat lists, adds DALI dimmers, and reads or
 * writes a grouped option flag. The five collections on the interface (dimmers, fans, motors,
 * relays and the DALI table) are read and changed in place. GetInterfaceOptionOfTDS13611 and
 * SetInterfaceOptionsOfTds13611 share one rule: relays ordered by Load are split into the first
 * four and the rest, and each group's Option flags map to a value from 1 to 4.
 */
using be.cyladex.nbtfile.doip.interfaces;
using System.Collections.Generic;
using System.Linq;

namespace be.cyladex.nbtfile.doip.Extensions
{
    public static class OutputInterfaceEx
    {
        /// <summary>
        /// Projects each keyed collection to pairs of its own int key and the output, then joins
        /// them with Union, which drops pairs already yielded. Because each collection keeps its
        /// own keys, the same key can appear more than once in the result with different outputs.
        /// </summary>
        public static IList<KeyValuePair<int, TTOutput>> GetAllKeyValueOutputs(this OutputInterface outputInterface)
        {
            return outputInterface.mDimmers.Select(x => new KeyValuePair<int, TTOutput>(x.Key, x.Value)).Union(outputInterface.mFans.Select(x => new KeyValuePair<int, TTOutput>(x.Key, x.Value))).Union(outputInterface.mMotors.Select(x => new KeyValuePair<int, TTOutput>(x.Key, x.Value))).Union(outputInterface.mRelays.Select(x => new KeyValuePair<int, TTOutput>(x.Key, x.Value))).Union(outputInterface.mDimmers.Select(x => new KeyValuePair<int, TTOutput>(x.Key, x.Value))).ToList();
        }

        public static IList<TTOutput> GetAllOutputs(this OutputInterface outputInterface)
        {
            // The first projection is cast to TTOutput so the later Union calls all work on one
            // element type; Union keeps only the first of any equal outputs.
            return outputInterface.mDimmers.Select(x => (TTOutput)x.Value).Union(outputInterface.mFans.Select(x => x.Value)).Union(outputInterface.mMotors.Select(x => x.Value)).Union(outputInterface.mRelays.Select(x => x.Value)).Union(outputInterface.mDimmers.Select(x => x.Value)).ToList();
        }

        public static TTDimmer AddDali2Driver(this OutputInterface outputInterface)
        {
            // The new key is the current count, so keys are assumed to run from 0 without gaps.
            // For example, with DimStart 16 and three dimmers, index is 3, and the dimmer is named
            // "DIM 19" with address 19.
            var index = outputInterface.mDimmers.Count;
            var dimmer = new TTDimmer("DIM " + (outputInterface.DimStart + index).ToString(), 0, 0, outputInterface.BusAddress.CentralUnit, (short)(outputInterface.DimStart + index), 0);
            outputInterface.mDimmers.Add(index, dimmer);
            // The DALI table is given the same index as the dimmer key, after the dimmer has been
            // added.
            outputInterface.mDaliTable.AddDimmer(index);
            return dimmer;
        }

        public static int GetInterfaceOptionOfTDS13611(this OutputInterface outputInterface)
        {
            // Relays are sorted by Load before the split so that the groups match the ones the
            // setter writes. With fewer than five relays the second group is empty, so 1 and 3
            // cannot be returned.
            var options = outputInterface.mRelays.OrderBy(x => x.Value.Load).Select(x => x.Value).Select(x => x.Option).ToList();
            var mFirstGroupOption = options.Take(4).Any(x => x);
            var mSecondGroupOption = options.Skip(4).Any(x => x);
            // For example, six relays with Option set only on the fifth by Load give a false first
            // group and a true second group, so the result is 3.
            if (mFirstGroupOption && mSecondGroupOption)
            {
                return 1;
            }
            if (mFirstGroupOption && !mSecondGroupOption)
            {
                return 2;
            }
            if (!mFirstGroupOption && mSecondGroupOption)
            {
                return 3;
            }
            else
            {
                return 4;
            }
        }

        /// <summary>
        /// Writes the groups that GetInterfaceOptionOfTDS13611 reads, for values 1 to 4, to both
        /// dimmers and relays. For relays the split follows Load order; for dimmers it follows
        /// dictionary enumeration order. Any other value changes nothing.
        /// </summary>
        public static void SetInterfaceOptionsOfTds13611(this OutputInterface outputInterface, int optionValue)
        {
            if (optionValue == 1)
            {
                foreach (var item in outputInterface.mDimmers)
                {
                    item.Value.Option = true;
                }
                foreach (var item in outputInterface.mRelays)
                {
                    item.Value.Option = true;
                }
            }
            else
            if (optionValue == 2)
            {
                foreach (var item in outputInterface.mDimmers.Take(4))
                {
                    item.Value.Option = true;
                }
                // OrderBy is a stable sort, so relays with equal Load keep their dictionary order.
                // This is the same order the getter uses.
                foreach (var item in outputInterface.mRelays.OrderBy(x => x.Value.Load).Take(4))
                {
                    item.Value.Option = true;
                }
                foreach (var item in outputInterface.mDimmers.Skip(4))
                {
                    item.Value.Option = false;
                }
                foreach (var item in outputInterface.mRelays.OrderBy(x => x.Value.Load).Skip(4))
                {
                    item.Value.Option = false;
                }
            }
            else
            if (optionValue == 3)
            {
                foreach (var item in outputInterface.mDimmers.Take(4))
                {
                    item.Value.Option = false;
                }
                foreach (var item in outputInterface.mRelays.OrderBy(x => x.Value.Load).Take(4))
                {
                    item.Value.Option = false;
                }
                foreach (var item in outputInterface.mDimmers.Skip(4))
                {
                    item.Value.Option = true;
                }
                foreach (var item in outputInterface.mRelays.OrderBy(x => x.Value.Load).Skip(4))
                {
                    item.Value.Option = true;
                }
            }
            else
            if (optionValue == 4)
            {
                foreach (var item in outputInterface.mDimmers)
                {
                    item.Value.Option = false;
                }
                foreach (var item in outputInterface.mRelays)
                {
                    item.Value.Option = false;
                }
            }

        }
    }
}
