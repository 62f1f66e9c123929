namespace be.cyladex.nbtfile.users.cloud
{
    /// <summary>
    /// Access a user has to the installation in the cloud. The names, lowercased, are the role
    /// names the backend uses; Pending is a user that has not accepted the invitation yet.
    /// </summary>
    public enum CloudRoles
    {
        NoAccess,
        Owner,
        User,
        Installer,
        Si,
        Pending
    }
}
