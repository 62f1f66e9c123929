namespace be.cyladex.connection.Interfaces
{
    /// <summary>
    /// Generation of the central unit a connection talks to.
    /// </summary>
    public enum CentralUnitVersion
    {
        Undifined,
        G3
    }
}
