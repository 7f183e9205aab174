/*
 * Carries a configuration request's read information and requested time to event handlers; both
 * are set once in the constructor and are read-only afterwards.
 */
using System;

namespace DrameVel.Cof.Interfaces.Configuration
{
    /// <summary>
    /// Event Arguments for Configuration Requested Events
    /// </summary>
    public class ConfigurationRequestedEventArgs : EventArgs
    {
        public ConfigurationRequestedEventArgs(IConfigReadInformation readInformation, RequestedTime requestedTime)
        {
            ReadInformation = readInformation;
            RequestedTime = requestedTime;
        }

        public IConfigReadInformation ReadInformation { get; }
        public RequestedTime RequestedTime { get; }
    }
}
