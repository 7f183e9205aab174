/*
 * BW destination built from WebSocket system info, with the authentication type fixed to Ticket
 * and the protocol fixed to WebSocket. Host comes from ApiUrl, or from LogonUrl when ApiUrl is
 * null. Port is returned only if it parses as an integer, and then in normalized form: "08443"
 * gives "8443", while a non-numeric or null port gives an empty string.
 */
using System.Diagnostics;
using DrameVel.Cof.ConnectionService.Extensions;
using DrameVel.Cof.Interfaces.Connection.Authentication;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.WebSocket;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;

// ReSharper disable once CheckNamespace

namespace dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.WebSocket
{
    [DebuggerDisplay("{ToString()}")]
    internal class WsDestination : BwDestination, IWsDestination
    {
        /// <summary>
        /// Kept as the WebSocket-specific type so that Host, Port and IgnoreCertificateErrors can
        /// read its fields.
        /// </summary>
        private readonly IBwWsSystemInfo _bwSysInfo;

        /// <inheritdoc />
        public override IAuthenticationType AuthenticationType => DrameVel.Cof.Interfaces.Connection.Authentication.AuthenticationType.Ticket;
        
        /// <inheritdoc />
        public override DrameVel.Cof.Interfaces.Connection.IProtocol Protocol => DrameVel.Cof.Interfaces.Connection.Protocol.WebSocket;

        /// <inheritdoc />
        public string Host => HttpUtils.GetHost(_bwSysInfo.ApiUrl ?? _bwSysInfo.LogonUrl);

        /// <inheritdoc />
        public string Port => int.TryParse(_bwSysInfo.Port, out var port) ? port.ToString() : string.Empty;

        /// <inheritdoc />
        public bool IgnoreCertificateErrors => _bwSysInfo.IgnoreCertificateIssues;

        public WsDestination(IBwWsSystemInfo bwSystemInfo) : base(bwSystemInfo)
        {
            _bwSysInfo = bwSystemInfo;
        }

        public override string ToString()
        {
            // The debugger display uses this text. It shows the alias, the certificate flag and
            // the Uuid inherited from BwDestination.
            return $"Alias: {_bwSysInfo.Alias}, IgnoreCertErrors: {IgnoreCertificateErrors}, Uuid: {Uuid}";
        }
    }
}
