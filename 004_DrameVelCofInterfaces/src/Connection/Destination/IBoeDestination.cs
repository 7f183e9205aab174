/*
 * Internal contract, since no access modifier is given, for a destination with CMS, host, port and
 * scheme as strings, SSO flags, and its allowed authentication types.
 */
using System.Collections.Generic;
using DrameVel.Cof.Interfaces.Connection.Authentication;

namespace DrameVel.Cof.Interfaces.Connection.Destination
{
   interface IBoeDestination
   {
       bool Active { get; set; }
       string CMS { get; set; }
       string Host { get; set; }
       string Port { get; set; }
       string Scheme { get; set; }
       bool SupportsSSO { get; set; }
       int UseSSO { get; set; }
       List<IAuthenticationType> AuthenticationTypes { get; }
   }
}
