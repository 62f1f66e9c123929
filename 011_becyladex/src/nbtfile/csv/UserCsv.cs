/*
 * Describes one user row as string-only properties, each tagged with a Position attribute that
 * gives its ordinal; nothing is parsed or checked here, so flags and dates such as HasPin or
 * ExpireDate stay raw text.
 */
namespace be.cyladex.nbtfile.csv
{
    using be.cyladex.nbtbase.csv.annotations;

    public class UserCsv
    {
        [Position(0)]
        public string Name { get; set; }

        /// <summary>
        /// ProximityTag and ProximityCard both carry the first ordinal 1 and differ only in the
        /// second argument.
        /// </summary>
        [Position(1, 0)]
        public string ProximityTag { get; set; }

        [Position(1, 1)]
        public string ProximityCard { get; set; }

        [Position(2)]
        public string GroupId { get; set; }

        [Position(3)]
        public string AllowAccessLogging { get; set; }

        [Position(4)]
        public string Email { get; set; }

        [Position(5)]
        public string CloudRole { get; set; }
        
        [Position(6)]
        public string IsSystemIntegrator { get; set; }

        [Position(7)]
        public string HasPin { get; set; }

        [Position(8)]
        public string PrefixPincode { get; set; }

        [Position(9)]
        public string Pincode { get; set; }
        
        [Position(10)]
        public string ExpireDate { get; set; }
    }
}
