/*
 * Contract for serializing a DoipTable under an artifact mode into Pentus configuration results.
 * It takes a writeLog callback for LogEntry values alongside ILogProvider.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using System;
using System.Collections.Generic;

namespace be.cyladex.NbtSerializers.Writer
{
    public interface IPentusConfigWriter : ILogProvider
    {
        IList<SerializedPentusConfigResult> GetConfig(DoipTable table, ArtifactMode mode, Action<LogEntry> writeLog);
    }
}
