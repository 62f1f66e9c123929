namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// The part of ProSoft shown in the main window; None when no module view is visible.
    /// </summary>
    public enum Modules
    {
        None,
        ProSoft,
        TimeSoft,
        AlbeNor,
        GuiSoft,
        CardSoft,
        DaliSoft,
        VoiceSoft,
        EnergySoft
    }
}
