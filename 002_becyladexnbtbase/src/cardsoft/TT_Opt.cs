namespace be.cyladex.nbtbase.cardsoft
{
    /// <summary>
    /// Parent option (mParentOpt) of the function selectors under a reader's card link. No file
    /// gives its number, so it takes one that no other parent option uses.
    /// </summary>
    public enum TT_Opt
    {
        FunctionLinkCard = 0x110
    }
}
