/*
 * Plain data holder for one user record: identity, name, email, language, role names, optional tag
 * and card numbers, an enable flag and group membership. It has no behaviour of its own.
 */
using System.Collections.Generic;

namespace be.cyladex.nbtbase {
    public class CloudUserInfo {
        public int IdInProsoft { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Language { get; set; }
        public List<string> Roles { get; set; }
        /// <summary>
        /// Nullable, so a user can have no tag number and no card number.
        /// </summary>
        public uint? TagNumber { get; set; }
        public uint? CardNumber { get; set; }
        public bool PortaEnabled { get; set; }
        public string GroupName { get; set; }
        public int GroupId { get; set; }
    }
}
