/*
 * Three change kinds, Add, Remove and Edit, numbered 0 to 2 by default.
 */
namespace be.cyladex.nbtbase.interfaces
{
    public enum Change
    {
        Add,
        Remove,
        Edit
    };
}
