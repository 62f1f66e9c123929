namespace be.cyladex.nbtfile.users
{
    /// <summary>
    /// How a UserComparer orders users: by the first proximity card or tag number, or by any other
    /// property (Generic).
    /// </summary>
    public enum UserPropertyColumnIndex
    {
        Generic,
        ProximityCard,
        ProximityTag
    }
}
