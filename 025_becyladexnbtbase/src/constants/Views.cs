namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// Values start at 1, so default(Views) is 0 and matches no member.
    /// </summary>
    public enum Views
    {
        INTERFACE = 1,
        FUNCTION_TOGGLE = 2,
        FUNCTION_NOTOGGLE = 3,
        COND = 4
    };
}
