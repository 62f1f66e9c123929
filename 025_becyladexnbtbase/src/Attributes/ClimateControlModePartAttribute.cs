/*
 * PartAttribute that carries one ClimateControlMode value and hands it out as a byte through
 * GetPart. The unchecked cast keeps only the low eight bits.
 */
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.Attributes
{
    public class ClimateControlModePartAttribute: PartAttribute
    {
        public ClimateControlMode Part { get; private set; }

        public ClimateControlModePartAttribute(ClimateControlMode part)
        {
            Part = part;
        }

        public override byte GetPart()
        {
            return (byte)Part;
        }

    }
}
