using System;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.forms.diagnostics
{
    /// <summary>
    /// One device shown in the diagnostics view, looked up by its address; the view disposes it
    /// when it is cleared.
    /// </summary>
    public interface IDiagDevices : IDisposable
    {
        string Name { get; }

        TTAdres Address { get; }
    }
}
