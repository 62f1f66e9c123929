namespace be.cyladex.prosoft.forms
{
    /// <summary>
    /// Parent option (mParentOpt) that limits a ventilation engine's output selector to the louvre
    /// store option. No file gives its number, so it takes one that no other parent option uses.
    /// </summary>
    public enum Store_Address
    {
        F_STORE_MODULE_SHUTTERS_LOUVRE = 0x111
    }
}
