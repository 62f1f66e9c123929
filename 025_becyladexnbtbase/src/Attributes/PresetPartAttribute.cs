/*
 * PartAttribute holding one Presets value and returning it as a byte from GetPart, truncated to
 * eight bits.
 */
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.Attributes
{
    public class PresetPartAttribute: PartAttribute
    {
        public Presets Part { get; private set; }

        public PresetPartAttribute(Presets part)
        {
            Part = part;
        }

        public override byte GetPart()
        {
            return (byte)Part;
        }

    }
}
