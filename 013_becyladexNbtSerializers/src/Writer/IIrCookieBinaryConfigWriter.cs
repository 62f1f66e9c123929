/*
 * Contract for serializing the IR cookie interfaces of a DoipTable into binary results, one per
 * interface.
 */
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using System.Collections.Generic;

namespace be.cyladex.NbtSerializers.Writer
{
    public interface IIrCookieBinaryConfigWriter: ILogProvider
    {
        IList<SerializedIrCookieBinaryResult> GetSerializedIrCookieInterfaces(DoipTable tabel);
    }
}
