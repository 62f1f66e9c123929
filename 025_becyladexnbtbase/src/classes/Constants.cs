namespace be.cyladex.nbtbase.classes
{
    /// <summary>
    /// Step results written into a ComErrorReport.
    /// </summary>
    public static class Constants
    {
        public const int IGNORED = -1;

        public const int SUCCES = 1;
    }
}
