/*
 * Contract for serializing the TFT tables of a DoipTable under an artifact mode into one result
 * per table.
 */
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using System.Collections.Generic;

namespace be.cyladex.NbtSerializers.Writer
{
    public interface ITftConfigWriter : ILogProvider
    {
        IList<SerializedTftConfigResult> GetConfig(DoipTable tabel, ArtifactMode mode);
    }
}
