namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// Part numbers compared with a GUI table's TDS (an int such as 15101 or 15132).
    /// </summary>
    public static class NbtBase
    {
        public static class EnumPart
        {
            public const int TDS15105 = 15105;
        }
    }
}
