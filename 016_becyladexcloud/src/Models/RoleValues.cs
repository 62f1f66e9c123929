/*
 * Role values; none, declared first, is 0 and so the default for any unset field.
 */
using Newtonsoft.Json;

namespace be.cyladex.cloud.Models
{
    public enum RoleValues
    {
        none,
        user,
        owner,
        si
    }
}
