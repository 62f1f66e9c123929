namespace be.cyladex.connection.Exceptions
{
    using System;

    /// <summary>
    /// Thrown when the unit reached has another serial number than the one stored and the user
    /// did not approve connecting to it; the message names both serial numbers.
    /// </summary>
    public class DifferentCentalUnitSerialNumberException : Exception
    {
        public DifferentCentalUnitSerialNumberException(string message, string expectedSerialNumber, string foundSerialNumber)
            : base($"{message} (expected serial number {expectedSerialNumber}, found {foundSerialNumber})")
        {
        }
    }
}
