/*
 * Reports which configurations of one type could not be completed.
 */
using System.Collections.Generic;

namespace be.cyladex.NbtSerializers.NbtReader.Query
{
    public class NotifyIncompleteConfigurations
    {
        public string ConfigurationType { get; private set; }
        public IList<string> FailedConfigurations { get; private set; }

        /// <summary>
        /// Stores the type name and the list as given.
        /// </summary>
        public NotifyIncompleteConfigurations(string configurationType, IList<string> failedConfigurations)
        {
            ConfigurationType = configurationType;
            FailedConfigurations = failedConfigurations;
        }
    }
}
