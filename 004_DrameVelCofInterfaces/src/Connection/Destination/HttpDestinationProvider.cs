/*
 * Defines HTTP destinations, which are cloneable and add scheme, host, port, message server,
 * server type and root URI to the base destination. A provider exposes them as a typed list next
 * to the base provider's untyped one.
 */
using System;
using System.Collections.Generic;
using DrameVel.Cof.Interfaces.Connection.Authentication;

namespace DrameVel.Cof.Interfaces.Connection.Destination
{
    public enum HttpServerTypes
    {
        SAP_NW_HTTP,
        SAP_HANA,
        BIP,
        SAPUI5,
        CORS
    }

    public interface IHttpDestination : IDestination, ICloneable
    {
        HttpScheme Scheme { get; }
        string Host { get; }
        int Port { get; }
        string Msid { get; }
        IDestination MessageServer { get; }
        HttpServerTypes ServerTypes { get; }
        string ServerRootUri { get; }
    }

    public interface INwHttpDestinationProvider : IDestinationProvider
    {
        List<IHttpDestination> Destinations { get; }
    }
}
