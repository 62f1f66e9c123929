/*
 * Keeps devices sorted by their TTAdres address. Clone builds a new list in which each address and
 * each device is copied through its own Clone method.
 */
using System;
using System.Collections.Generic;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtfile
{
    public class TTAdresDeviceList<TKey, TValue> : SortedList<TTAdres, TValue> where TValue : TTDevice, ICloneable
    {
        public TTAdresDeviceList(int grootte)
            : base(grootte)
        {
        }

        public TTAdresDeviceList()
        {

        }


        /// <summary>
        /// The copy's first type argument is always TTAdres, whatever TKey this list was created
        /// with.
        /// </summary>
        public virtual TTAdresDeviceList<TTAdres, TValue> Clone()
        {
            var result = new TTAdresDeviceList<TTAdres, TValue>();

            for (int i = 0; i < this.Count; i++)
            {
                result.Add((TTAdres)this.Keys[i].Clone(), (TValue)this.Values[i].Clone());
            }

            return result;
        }
    }
}
