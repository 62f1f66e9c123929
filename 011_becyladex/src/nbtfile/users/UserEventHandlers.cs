using System.ComponentModel;
using be.cyladex.nbtbase.CustomEventArgs;

namespace be.cyladex.nbtfile.users
{
    /// <summary>
    /// Raised before a name (or e-mail address) of a user or group changes; setting e.Cancel keeps
    /// the old value.
    /// </summary>
    internal delegate void NameChangedEventHandler(UserGroupModelBase target, string newName, CancelEventArgs e);

    /// <summary>
    /// Raised before the proximity id of a user changes; setting e.Cancel keeps the old id.
    /// </summary>
    internal delegate void ProximityIDChangedEventHandler(UserModel sender, uint newID, CancelEventArgs e);

    /// <summary>
    /// Raised before access logging is switched on for a user; setting e.Cancel keeps it off.
    /// </summary>
    internal delegate void AllowLoggingEnabledEventHandler(UserModel sender, CancelEventArgs e);

    /// <summary>
    /// Raised before the system-integrator flag of a user changes; setting e.Cancel keeps the old
    /// value.
    /// </summary>
    internal delegate void PreviewIsSystemIntegratorChangedHandler(UserModel sender, PreviewCancelEventArgs<bool> e);
}
