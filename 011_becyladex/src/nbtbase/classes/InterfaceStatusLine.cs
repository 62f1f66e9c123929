using System;

namespace be.cyladex.nbtbase.classes
{

    /// <summary>
    ///  Specific status line for interfaces.
    ///  Puzzled in a seperate class to encapsulate the comparison with another status line.
    /// </summary>
    public class InterfaceStatusLine : IComparable
    {
        public string Description { get; set; }

        public string Value { get; set; }

        public InterfaceStatusLine(String desc, String val)
        {
            this.Description = desc;
            this.Value = val;
        }

        /// <summary>
        /// Orders lines by Description with culture-sensitive comparison. Any object that is not a
        /// status line compares as equal (0), and a null Description on this line throws.
        /// </summary>
        public int CompareTo(Object obj)
        {
            if (obj is InterfaceStatusLine)
            {
                InterfaceStatusLine other = (InterfaceStatusLine)obj;
                return this.Description.CompareTo(other.Description);
            }
            else return 0;
        }
    }
}
