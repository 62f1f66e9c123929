using Google.Protobuf;

namespace be.cyladex.nbtbase.forms.diagnostics
{
    /// <summary>
    /// A diagnostics device that shows the error messages sent for its address.
    /// </summary>
    public interface IDiagErrorComponent : IDiagDevices
    {
        void ApplyError(IMessage error);
    }
}
