/*
 * Clone returns a new instance, since the class holds no state.
 */
namespace be.cyladex.nbtbase.classes
{
    public class TTOutputInfo
    {
        public TTOutputInfo Clone()
        {
            return new TTOutputInfo();
        }
    }
}
