using System;
using System.IO;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.interfaces;

namespace be.cyladex.nbtfile.interfaces
{
    /// <summary>
    /// Makes generators that turn a config table interface into a FileInfo artifact.
    /// </summary>
    public interface IArtifactGeneratorProviderT<T, I>
        where T : ICloneable
        where I : IConfigTable<T>
    {
        /// <summary>
        /// This variant reports progress through writeLog, while GetFileGenerator takes no logger.
        /// </summary>
        ITableArtifactGeneratorT<FileInfo, T, I> GetArtifactGenerator(I artifactInterface, Action<LogEntry> writeLog);
        ITableArtifactGeneratorT<FileInfo, T, I> GetFileGenerator(I artifactInterface);
    }
}
