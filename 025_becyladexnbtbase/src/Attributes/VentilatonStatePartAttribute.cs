/*
 * PartAttribute holding one VentilationState value and returning it as a byte through GetPart,
 * truncated to eight bits.
 */
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.Attributes
{
    public class VentilatonStatePartAttribute: PartAttribute
    {
        public VentilationState Part { get; private set; }

        public VentilatonStatePartAttribute(VentilationState part)
        {
            Part = part;
        }

        public override byte GetPart()
        {
            return (byte)Part;
        }

    }
}
