/*
 * PartAttribute holding one FanSpeedControl value, returned by GetPart as a byte. Values above 255
 * lose their high bits in the cast.
 */
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.Attributes
{
    public class FanControlSpeedPartAttribute: PartAttribute
    {
        public FanSpeedControl Part { get; private set; }

        public FanControlSpeedPartAttribute(FanSpeedControl part)
        {
            Part = part;
        }

        public override byte GetPart()
        {
            return (byte)Part;
        }

    }
}
