/*
 * Event data whose only payload is a service type name string.
 */
using System;

namespace DrameVel.Cof.Interfaces
{
    public class CofServiceContainerEventArgs : EventArgs
    {
        public string ServiceType { get; set; }
    }
}
