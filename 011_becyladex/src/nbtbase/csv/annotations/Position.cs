using System;

namespace be.cyladex.nbtbase.csv.annotations
{
    /// <summary>
    /// Marks the csv column of a property. Properties that share a column are told apart by the
    /// index, which picks the element of a list-typed source.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class Position : Attribute
    {
        public int PositionValue { get; private set; }

        public int IndexValue { get; private set; }

        public Position(int position) : this(position, 0)
        {
        }

        public Position(int position, int index)
        {
            PositionValue = position;
            IndexValue = index;
        }
    }
}
