namespace be.cyladex.nbtfile.doip.interfaces
{
    /// <summary>
    /// Component type of the display header line "+;type;function;address;name": a touch panel's
    /// display is type 1, as GuiInputInterface and PentusInterface write it.
    /// </summary>
    public enum LCDOptions
    {
        lcdDisplay = 1
    }
}
