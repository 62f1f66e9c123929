using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.forms.diagnostics
{
    /// <summary>
    /// One device shown in the diagnostics view, looked up by its address.
    /// </summary>
    public interface IDiagDevices
    {
        string Name { get; }

        TTAdres Address { get; }
    }
}
