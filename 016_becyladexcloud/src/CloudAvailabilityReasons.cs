using be.cyladex.nbtbase.Attributes;

namespace be.cyladex.cloud
{
    /// <summary>
    /// Explicit values keep stored or compared numbers stable if members are reordered; each but
    /// Unknown (no check made yet) names a localized resource key.
    /// </summary>
    public enum CloudAvailabilityReasons
    {
        Unknown = -1,

        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.MainForm", "CLOUD_REASON_0")]
        Online = 0,

        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.MainForm", "CLOUD_REASON_1")]
        NetworkProblem = 1,

        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.MainForm", "CLOUD_REASON_2")]
        CyladexCloudUnavailable = 2
    }
}
