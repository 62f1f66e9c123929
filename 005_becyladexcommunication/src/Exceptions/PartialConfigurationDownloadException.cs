/*
 * Exception for a configuration download that only partly succeeded: it carries the configurations
 * that did arrive and the names that failed, so a caller can still use the partial result.
 */
namespace be.cyladex.communication.Exceptions
{
    using System;
    using System.Collections.Generic;

    public class PartialConfigurationDownloadException : Exception
    {
        public List<List<Tuple<string, byte[]>>> DownloadedConfigurations { get; private set; }
        public IList<string> FailedConfigurations { get; private set; }

        public PartialConfigurationDownloadException(string message, List<List<Tuple<string, byte[]>>> downloadedConfigurations, IList<string> failedConfigurations) : base(message)
        {
            DownloadedConfigurations = downloadedConfigurations;
            FailedConfigurations = failedConfigurations;
        }
    }
}
