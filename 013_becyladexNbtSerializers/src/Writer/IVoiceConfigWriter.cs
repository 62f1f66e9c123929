/*
 * Contract for serializing the voice configurations of a DoipTable under an artifact mode into a
 * list of results.
 */
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using System.Collections.Generic;

namespace be.cyladex.NbtSerializers.Writer
{
    public interface IVoiceConfigWriter : ILogProvider
    {
        IList<SerializedVoiceConfigResult> GetConfig(DoipTable table, ArtifactMode mode);
    }
}
