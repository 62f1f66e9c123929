/*
 * Contract for serializing a DoipTable under an artifact mode into Opus configuration results. It
 * takes a writeLog callback for LogEntry values in addition to ILogProvider.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using System;
using System.Collections.Generic;

namespace be.cyladex.NbtSerializers.Writer
{
    public interface IOpusConfigWriter : ILogProvider
    {
        IList<SerializedOpusConfigResult> GetConfig(DoipTable table, ArtifactMode mode, Action<LogEntry> writeLog);
    }
}
