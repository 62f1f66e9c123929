/*
 * Contract for serializing the DALI interfaces of a DoipTable under an artifact mode into one
 * result per table.
 */
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using System.Collections.Generic;

namespace be.cyladex.NbtSerializers.Writer
{
    public interface IDaliTableWriter: ILogProvider
    {
        IList<SerializedDaliTableResult> GetSerializedDaliInterfaces(DoipTable tabel, ArtifactMode mode);
    }
}
