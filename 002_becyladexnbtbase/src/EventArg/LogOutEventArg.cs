using System;

namespace be.cyladex.nbtbase.EventArg
{
    /// <summary>
    /// Raised on logout. It carries the workspace's connection mode just before logout and the
    /// installation that was logged in. Both are fixed at construction.
    /// </summary>
    public class LogOutEventArg : EventArgs
    {
        /// <summary>
        /// Connection mode of the workspace before logout
        /// </summary>
        public communication.ConnectionMode WorkspaceConnectionModeOnLogOut { get; private set; }

        /// <summary>
        /// TTInstallation Information of the installation that was logged in
        /// </summary>
        public cloud.Models.InstallationInfo Installation { get; private set; }
        

        /// <summary>
        /// Construct a new LogOutEventArg
        /// </summary>
        /// <param name="installation">TTInstallation Information of the installation that was logged in</param>
        public LogOutEventArg(communication.ConnectionMode workspaceConnectionModeOnLogOut, cloud.Models.InstallationInfo installation)
        {
            this.WorkspaceConnectionModeOnLogOut = workspaceConnectionModeOnLogOut;
            this.Installation = installation;
        }
    }
}
