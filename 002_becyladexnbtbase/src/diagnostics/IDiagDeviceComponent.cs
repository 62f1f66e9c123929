namespace be.cyladex.nbtbase.forms.diagnostics
{
    /// <summary>
    /// A diagnostics device that shows the state messages of type T sent by the central unit.
    /// </summary>
    public interface IDiagDeviceComponent<T> : IDiagDevices
    {
        void ApplyUpdate(T newModel);
    }
}
