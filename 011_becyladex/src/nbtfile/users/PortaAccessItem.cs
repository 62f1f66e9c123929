/*
 * Represents a single card or tag number; the Position attributes give the column order used when
 * mapping it to delimited text.
 */
using System;
using be.cyladex.nbtbase.csv.annotations;
using be.cyladex.nbtbase.usercontrols;

namespace be.cyladex.nbtfile.users
{
    public class PortaAccessItem : ICloneable
    {
        public enum Type
        {
            Card = 0,
            Tag = 1
        }

        [Position(0)]
        public uint Number { get; set; }

        [Position(1)]
        public Type ItemType { get; set; }

        /// <summary>
        /// The clone is independent because both properties are value types.
        /// </summary>
        public object Clone()
        {
            return new PortaAccessItem 
            { 
                Number = Number,
                ItemType = ItemType
            };
        }

        public override string ToString()
        {
            return Number.ToString();
        }
    }
}
