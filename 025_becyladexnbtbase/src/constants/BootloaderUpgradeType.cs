namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// What a module status reports as being upgraded. InterfaceStatus.Upgrading is a mask with one
    /// bit a part (part 0 is bit 0, the application); None (0) is a module that is not upgrading.
    /// </summary>
    public enum BootloaderUpgradeType
    {
        None = 0,
        Application = 1
    }
}
