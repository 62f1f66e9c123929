/*
 * Holds one ballast error entry (bus address, name and error text) and orders entries by address,
 * so a collection of them can be sorted by address.
 */
using be.cyladex.dalitable.Properties;
using System;

namespace be.cyladex.dalitable.dalitable
{
    public class BallastErrorDescription:IComparable
    {
        public int Address { get; set; }
        public string Name { get; set; }
        public string Error { get; set; }
        public BallastErrorDescription(int adr, string name, string error)
        {
            Address = adr;
            Name = name;
            Error = error;
        }

        public int CompareTo(object obj)
        {
            if (obj is BallastErrorDescription)
            {
                BallastErrorDescription other = (BallastErrorDescription)obj;
                return this.Address.CompareTo(other.Address);
    }
            // Anything that is not a BallastErrorDescription, null included, compares as equal
            // instead of throwing.
            return 0;
        }
    }
}
