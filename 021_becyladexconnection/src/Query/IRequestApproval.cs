using System.Threading.Tasks;

namespace be.cyladex.connection.Query
{
    /// <summary>
    /// A question a connection puts to the user; the connection waits on
    /// <see cref="GetApprovalResult"/> until <see cref="SetApproval(bool)"/> answers it.
    /// </summary>
    public interface IRequestApproval
    {
        Task<bool> GetApprovalResult();

        void SetApproval(bool canContinue);
    }
}
