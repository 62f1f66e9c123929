namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// The numeric value equals the number of speed steps, for example THREE_STEPS = 3.
    /// </summary>
    public enum FanSupportedSpeeds
    {
        NONE = 0,
        ONE_STEPS = 1,
        TWO_STEPS = 2,
        THREE_STEPS = 3,
        FOUR_STEPS = 4,
        FIVE_STEPS = 5
    }
}
