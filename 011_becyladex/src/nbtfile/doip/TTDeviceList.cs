/*
 * A sorted list of devices keyed by int. It adds a deep Clone that clones each stored device, and
 * a key lookup that returns null instead of throwing for an absent key.
 */
using System;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtfile.doip
{
    public class TTDeviceList<TKey, TValue> : TTSortedList<int, TValue> where TValue : TTDevice, ICloneable
    {
        public TTDeviceList()
        {
        }

        public virtual TTDeviceList<int, TValue> Clone()
        {
            var clone = new TTDeviceList<int, TValue>();
            for (int i = 0; i < Count; i++)
            {
                // Keys are kept as they are, and each value is copied through its own Clone.
                clone.Add(Keys[i], (TValue)Values[i].Clone());
            }
            return clone;
        }

        public TValue GetDeviceWithKey(int number)
        {
            if (ContainsKey(number))
                return this[number];

            // TValue is constrained to the TTDevice class, so default here is null.
            return default(TValue);
        }
    }
}
