/*
 * PartAttribute holding one VentilationEngineMode value. GetPart returns it cast to byte, keeping
 * only the low eight bits.
 */
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.Attributes
{
    public class VentilatonEngineModePartAttribute: PartAttribute
    {
        public VentilationEngineMode Part { get; private set; }

        public VentilatonEngineModePartAttribute(VentilationEngineMode part)
        {
            Part = part;
        }

        public override byte GetPart()
        {
            return (byte)Part;
        }

    }
}
