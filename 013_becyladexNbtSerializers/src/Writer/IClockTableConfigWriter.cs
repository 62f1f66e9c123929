/*
 * Contract for serializing the clock data of a DoipTable into a map keyed by TTAdres, where each
 * value is a pair of strings.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using System;
using System.Collections.Generic;

namespace be.cyladex.NbtSerializers.Writer
{
    public interface IClockTableConfigWriter : ILogProvider
    {
        IDictionary<TTAdres, Tuple<string, string>> GetConfig(DoipTable tabel);
    }
}
