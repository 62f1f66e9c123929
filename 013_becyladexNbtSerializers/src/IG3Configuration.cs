/*
 * Declares the two contracts for turning a DoipTable into a SerializedResult and back again. Both
 * run asynchronously, expose logging through ILogProvider and are IDisposable, so each reader or
 * writer should be disposed after use.
 */
using System;
using System.Threading.Tasks;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.NbtSerializers
{
    public interface IG3Reader : ILogProvider, IDisposable
    {
        Task<DoipTable> Deserialize(SerializedResult configs);
    }

    public interface IG3Writer : ILogProvider, IDisposable
    {
        Task<SerializedResult> Serialize(DoipTable tabel, CentralUnit cu, ArtifactMode mode, string versionNumber);
    }
}
