/*
 * Holds permission rules in a sorted list keyed by int, with a settable id and address and a fixed
 * TdsNumber and Name.
 */
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtfile.users
{
    public class PermissionsTable
    {
        public TTSortedList<int, PermissionRule> PermissionRules { get; set; }

        public ulong Id { get; set; }

        public TTAdres Address { get; set; }

        public int TdsNumber { get { return 90004; } }

        public string Name { get { return "Permission table"; } }

        public PermissionsTable()
        {
            PermissionRules = new TTSortedList<int, PermissionRule>();
        }
    }
}
