using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.forms.IInterfaces
{
    /// <summary>
    /// A form that creates or edits one device of type T. NewDevice stays null until the user
    /// confirms the form.
    /// </summary>
    public interface INewDeviceScreenT<T>
    {
        T NewDevice { get; }

        TTDevice GetNewDevice();
    }
}
