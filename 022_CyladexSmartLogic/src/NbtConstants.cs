namespace Cyladex.SmartLogic
{
    /// <summary>
    /// Has no members.
    /// </summary>
    public class NbtConstants{
        public NbtConstants(){}
    }
}
