/*
 * Contract for serializing the temperature interfaces of one central unit under an artifact mode.
 * Each input interface is paired with its bytes.
 */
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using System.Collections.Generic;

namespace be.cyladex.NbtSerializers.Writer
{
    public interface IAurusTempTableWriter : ILogProvider
    {
        IList<System.Tuple<InputInterface, List<byte>>> GetSerializedTempInterfaces(DoipTable doip, ArtifactMode mode, byte centralUnit);
    }

}
