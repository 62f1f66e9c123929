/*
 * Takes a password, resumes with a boolean flag, or cancels a protected action.
 */
namespace be.cyladex.nbtbase.interfaces
{
    public interface IPassWordRequester
    {
        void CancelProtectedAction();

        void Resume(bool b);

        void SetPwd(string pwd);
    }
}
