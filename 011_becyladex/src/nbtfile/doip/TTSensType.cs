namespace be.cyladex.nbtfile.doip
{
    /// <summary>
    /// Sensor type codes (TTSensor.GetSensType) the input editor compares against.
    /// </summary>
    public static class TTSensType
    {
        /// <summary>
        /// A sensor input used as a digital switch.
        /// </summary>
        public const int DigitaleSchakelaar = (int)TTMemoryMap.SensType.DigInput;
    }
}
