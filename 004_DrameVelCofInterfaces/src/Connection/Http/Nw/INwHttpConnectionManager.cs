/*
 * Creates HTTP sessions from a single destination, a deferred destination getter, or a list of
 * destinations that reports cancellation. Each overload prompts for a certificate by default.
 */
using System;
using System.Collections.Generic;
using DrameVel.Cof.Interfaces.Connection.Destination;

namespace DrameVel.Cof.Interfaces.Connection.Http.Nw
{
    public interface INwHttpConnectionManager : IConnectionManager
    {
        INwHttpSession CreateSession(IHttpDestination destination, bool promptForCertificate = true);
        INwHttpSession CreateSession(Func<IHttpDestination> destinationGetter, bool promptForCertificate = true);
        INwHttpSession CreateSession(List<IHttpDestination> destinations, out bool wasCancelled, bool promptForCertificate = true);
    }
}
