namespace be.cyladex.nbtbase.usercontrols
{
    /// <summary>
    /// Parent function codes beyond the unit functions. No file gives the item index page's
    /// number, so it takes one above a byte that no other parent code uses.
    /// </summary>
    public static class ExtendedFunctions
    {
        public const int ItemIndexPage = 0x105;
    }
}
