using System;

namespace be.cyladex.nbtfile.exceptions
{
    /// <summary>
    /// Thrown when a nbt file contains a thermostat configured to perform more than the maximum allowed actions.
    /// </summary>
    public class MaximumThermostatActionsReachted : Exception
    {
        /// <summary>
        /// Gets the configured maximum number of actions.
        /// </summary>
        public int Maxium { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MaximumThermostatActionsReachted"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="maximum">The maximum number of actions.</param>
        public MaximumThermostatActionsReachted(string message, int maximum) : base(message) { 
            // Only the limit is stored; the thermostat that broke it is named in the message
            // alone.
            Maxium = maximum;
        }
    }
}
