namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// Light-sensor level indexes the CLC form compares against. No file gives the number, so it
    /// takes one inside the form's 0..200 target list.
    /// </summary>
    public enum LuxIndexes
    {
        STDLUX2 = 2
    }
}
