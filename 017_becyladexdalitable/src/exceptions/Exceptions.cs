/*
 * Declares four exception types for DALI ballast handling. Two of them carry the value at fault, a
 * dimmer index or a duplicated byte address, so a handler can report which item failed.
 */
using System;

namespace be.cyladex.dalitable.exceptions
{
    public class DimmerWithoutBallastException: Exception
    {
        public int Index { get; private set; }

        public DimmerWithoutBallastException(string message, int index)
            :base(message)
        {
            Index = index;
      
        }
    }

    public class DoubleAdressDetectedException:Exception
    {
        public byte DoubleAdress { get; private set; }
        public DoubleAdressDetectedException(string message, byte adress)
            :base(message)
        {
            DoubleAdress = adress;
        }
    }
	public class NoFreeDaliAdressAvailableException : Exception
    {
        public NoFreeDaliAdressAvailableException(string message)
            : base(message)
        {
        }
    }
    public class BallastNotAssignedException : Exception
    {
        /// <summary>
        /// Takes no message, so Message falls back to the default text supplied by Exception.
        /// </summary>
        public BallastNotAssignedException()
        {

        }
    }
}
