using be.cyladex.nbtfile.doip;

namespace be.cyladex.prosoft.forms.IInterfaces
{
    /// <summary>
    /// A form that creates a device; GetNewDevice returns null until the user confirms the form.
    /// </summary>
    public interface INewDeviceScreen
    {
        TTDevice GetNewDevice();
    }
}
