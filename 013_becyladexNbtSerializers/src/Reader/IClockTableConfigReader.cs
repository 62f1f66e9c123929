/*
 * Contract for pulling clock lines out of a configuration given as string pairs. It returns, for
 * each string key, a ulong paired with that key's list of TTClockLine entries.
 */
using be.cyladex.nbtbase.doip.metadata;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using System;
using System.Collections.Generic;

namespace be.cyladex.NbtSerializers.Reader
{
    public interface IClockTableConfigReader : ILogProvider
    {
        IDictionary<string, Tuple<ulong, List<TTClockLine>>> GetClockLines(IDictionary<string, string> configuration);
    }
}
