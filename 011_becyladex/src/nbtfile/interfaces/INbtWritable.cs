/*
 * An internal contract for writing an item to an NbtStreamWriter and reading it from single lines
 * with a version number. ProcesLineFromNbt also gets the table, returns an object, and takes
 * fixAudioZoneLoad, which defaults to false.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtfile.interfaces
{
    // ReSharper disable once InconsistentNaming
    internal interface INbtWritable
    {
        void WriteToNbt(NbtStreamWriter stwr, DoipTable table);
        void InitFromNbt(string line, int version);
        object ProcesLineFromNbt(DoipTable doipTabel, string line, int version, bool fixAudioZoneLoad = false);
    }
}
