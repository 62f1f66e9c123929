namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// Interface kinds (Interface.GetKind) under the names the readers and the function selector
    /// use. The TDS motor outputs are those of Interfaces; no file gives the others, so they take
    /// numbers above every Interfaces member.
    /// </summary>
    public static class InterfaceKind
    {
        public const int TDS_INTERFACE_13524 = (int)Interfaces.TDS13524;
        public const int TDS_INTERFACE_13525 = (int)Interfaces.TDS13525;
        public const int TDS_INTERFACE_13526 = (int)Interfaces.TDS13526;
        public const int TDS_INTERFACE_HC_DALI_DIMMER = 1200;
        public const int IR2 = 1201;
        public const int ITV2 = 1202;
    }

    /// <summary>
    /// Output interface kinds whose dimmers the colour fixtures query apart. No file gives the
    /// number, so it takes one above every Interfaces member.
    /// </summary>
    public static class OutputInterfaceKind
    {
        public const int HLC2 = 1203;
    }
}
