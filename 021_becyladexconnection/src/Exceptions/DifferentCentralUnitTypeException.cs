namespace be.cyladex.connection.Exceptions
{
    using System;

    /// <summary>
    /// Thrown when the unit reached reports another TDS type than the one configured; the message
    /// names both, as it is shown to the user.
    /// </summary>
    public class DifferentCentralUnitTypeException : Exception
    {
        public DifferentCentralUnitTypeException(string message, int expectedTdsType, int foundTdsType)
            : base($"{message} (expected TDS type {expectedTdsType}, found {foundTdsType})")
        {
        }
    }
}
