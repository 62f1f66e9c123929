namespace be.cyladex.dalitable.dalitable
{
    /// <summary>
    /// Protocol of a DALI/DSI/DMX output table, as held in <see cref="DaliTable.mProtocol"/>:
    /// DALI addresses ballasts, DALBUS the DALI groups.
    /// </summary>
    public enum DaliProtocols
    {
        DALI = DaliTable.DIM_DALI_BALLAST,
        DALBUS = DaliTable.DIM_DALI_GROUP,
        DMX = DaliTable.DIM_DMX,
        DSI = DaliTable.DIM_DSI
    }
}
