namespace be.cyladex.nbtfile.doip.interfaces
{
    /// <summary>
    /// Function byte of keypad buttons on an input interface: 52, as the Aurus and card reader
    /// panels give their buttons.
    /// </summary>
    public enum InputKeypadKind : byte
    {
        Pentus = 52
    }
}
