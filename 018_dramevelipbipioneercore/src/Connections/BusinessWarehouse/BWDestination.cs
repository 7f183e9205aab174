/*
 * Exposes a BW system's settings as a destination by reading and writing straight through to one
 * shared IBwSystemInfo. Changes made through Name, SystemId, Description or Language are therefore
 * seen by every other holder of that object. Subclasses supply the authentication type and the
 * protocol.
 */
using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.Connection.Destination;
using dramevel.ip.bi.pioneer.common.Configuration;
using System;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;
using DrameVel.Cof.Interfaces.Connection.Authentication;

namespace dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse
{
    public abstract class BwDestination : IDestination
    {
        protected readonly IBwSystemInfo _systemInfo;

        /// <summary>
        /// A new GUID is generated once per instance, so two destinations wrapping the same system
        /// info still report different Uuid values unless a subclass overrides this property.
        /// </summary>
        public virtual string Uuid { get; } = Guid.NewGuid().ToString();

        protected BwDestination(IBwSystemInfo bwSystemInfo)
        {
            _systemInfo = bwSystemInfo ?? throw new ArgumentNullException(nameof(bwSystemInfo));
        }

        /// <summary>
        /// Name reads and writes the system info's RuntimeId. A blank or whitespace value throws
        /// before the shared object is touched.
        /// </summary>
        public string Name
        {
            get => _systemInfo.RuntimeId;
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    throw new InvalidOperationException($"A null or empty value cannot be assigned to {nameof(Name)}");
                }

                _systemInfo.RuntimeId = value;
            }
        }

        public string SystemId
        {
            get => _systemInfo.SystemId;
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    throw new InvalidOperationException($"A null or empty value cannot be assigned to {nameof(SystemId)}");
                }

                _systemInfo.SystemId = value;
            }
        }
        public bool IsSecure => _systemInfo.IsSecure;
        public string Description { get => _systemInfo.SystemDescription; set => _systemInfo.SystemDescription = value; } 

        /// <summary>
        /// A null language in the system info is reported as an empty string, so readers never see
        /// null here.
        /// </summary>
        public string Language { get => _systemInfo.Language ?? string.Empty; set => _systemInfo.Language = value; }

        public abstract IAuthenticationType AuthenticationType { get; }
        public abstract IProtocol Protocol { get; }
    }
}
