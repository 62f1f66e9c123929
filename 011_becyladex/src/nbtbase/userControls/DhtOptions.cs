namespace be.cyladex.nbtbase.usercontrols
{
    /// <summary>
    /// Parent option (mParentOpt) under which the function selector offers no colour choice. No
    /// file gives its number, so it takes one above a byte that no other parent option uses.
    /// </summary>
    public enum DhtOptions
    {
        col_only = 0x100
    }
}
