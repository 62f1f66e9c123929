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
        FIVE_STEPS = 5,

        // Other names of the step counts above: the multi-speed fans' (off not counted, as TTFan's
        // speed list, FAN_SPEEDS and the FanSpeed constraints take them), the fan coils' (with the
        // TWO/TREE/FOUR_STEPS texts) and the pentus generator's (zero to four is five steps).
        FiveSteps = FOUR_STEPS,
        FourSteps = THREE_STEPS,
        TreeSteps = TWO_STEPS,
        TwoSteps = ONE_STEPS,
        Speed2 = TWO_STEPS,
        Speed3 = THREE_STEPS,
        Speed4 = FOUR_STEPS,
        SpeedZeroToFour = FIVE_STEPS,
        SpeedOneToFour = FOUR_STEPS,
        SpeedOneToThree = THREE_STEPS,
        Low_Medium_High = THREE_STEPS,

        // Kinds no file numbers: one value no other member uses each.
        MultiLevels = 6,
        OFF_FIVE4 = 7,
        OFF_MED_MAX4 = 8
    }
}
