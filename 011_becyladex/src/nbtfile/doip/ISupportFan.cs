/*
 * Exposes the fan speeds that are supported, as a read-only value.
 */
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtfile.doip
{
    public interface ISupportFan
    {
        FanSupportedSpeeds SupportedFanSpeeds { get; }
    }
}
