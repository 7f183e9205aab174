/*
 * Holds the settings for one HTTP destination and builds its root address from scheme, host and
 * port. Identity rests on Uuid alone: Equals accepts any IHttpDestination whose Uuid matches,
 * ignoring case, and GetHashCode hashes Uuid with a matching case-insensitive comparer. Clone
 * gives a new instance with the same Uuid and every settable property copied.
 */
namespace DrameVel.Cof.ConnectionService.Http
{
    using DrameVel.Cof.Interfaces.Connection;
    using DrameVel.Cof.Interfaces.Connection.Authentication;
    using DrameVel.Cof.Interfaces.Connection.Destination;
    using System;
    using System.Diagnostics;

    ///<inheritdoc cref="IHttpDestination"/>
    [DebuggerDisplay("Name: {Name}, SysId: {SystemId}, Uri: {ServerRootUri}")]
    public class HttpDestination : IHttpDestination
    {
        #region Public Constructors

        /// <summary>
        ///  The constructor creates DIP Connection Object with the mandatory parameters
        /// </summary>
        /// <param name="uuid">To store the of the system</param>
        public HttpDestination(string uuid)
        {
            // Uuid is set only here, so it cannot change while the object sits in a hash-based
            // collection.
            Uuid = uuid;            
        }

        #endregion Public Constructors

        #region Public Properties

        // <inheritdoc cref="IHttpDestination.Scheme"/>
        public HttpScheme Scheme { get; set; } = HttpScheme.Http;

        /// <inheritdoc cref="IHttpDestination.Port"/>
        public int Port { get; set; } = 80;

        /// <inheritdoc cref="IDestination.SystemId"/>
        public string SystemId { get; set; }

        /// <inheritdoc cref="IDestination.Uuid"/>
        public string Uuid { get; }

        /// <inheritdoc cref="IDestination.Name"/>
        public string Name { get; set; }

        /// <inheritdoc cref="IDestination.Description"/>
        public string Description { get; set; }

        /// <inheritdoc cref="IHttpDestination.Host"/>
        public string Host { get; set; }

        /// <inheritdoc cref="IHttpDestination.ServerRootUri"/>
        public string ServerRootUri
        {
            get
            {
                // With no scheme or no host there is no usable address, so an empty string is
                // returned instead of a partial one.
                if ((object)Scheme == null || string.IsNullOrEmpty(Host))
                {
                    return string.Empty;
                }

                // Uri.SchemeDelimiter supplies the separator between scheme and host.
                var uri = (Scheme.Value + Uri.SchemeDelimiter) + Host;
                // The port is added only when it is positive and not 80. For example, host "srv"
                // with port 8080 gives the scheme value, the separator, then "srv:8080". With port
                // 80 or 0 the result ends at "srv".
                if (this.Port > 0 && this.Port != 80)
                {
                    uri += string.Format(":{0}", this.Port);
                }

                return uri;
            }
        }

        /// <inheritdoc cref="IHttpDestination.Msid"/>
        public string Msid { get; set; }

        /// <inheritdoc cref="IHttpDestination.MessageServer"/>
        public IDestination MessageServer { get; set; }

        /// <inheritdoc cref="IHttpDestination.ServerTypes"/>
        public virtual HttpServerTypes ServerTypes { get; set; }

        /// <inheritdoc cref="IHttpDestination.Protocol"/>
        public virtual IProtocol Protocol { get; set; }

        /// <inheritdoc cref="IHttpDestination.AuthenticationType"/>
        public virtual IAuthenticationType AuthenticationType { get; set; }

        /// <inheritdoc cref="IHttpDestination.Language"/>
        public string Language { get; set; }

        /// <inheritdoc cref="IHttpDestination.IsSecure"/>
        public bool IsSecure => Scheme == HttpScheme.Https;

        #endregion Public Properties

        #region Public Methods

        /// <inheritdoc cref="object.Equals(object)"/>
        public override bool Equals(object Obj)
        {
            // Any IHttpDestination can compare equal, not only HttpDestination, and null returns
            // false here.
            if (!(Obj is IHttpDestination destination))
            {
                return false;
            }

            // Only Uuid is compared. Two destinations with different hosts or ports but the same
            // Uuid in any letter case are equal.
            return string.Equals(this.Uuid, destination.Uuid, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <inheritdoc cref="object.GetHashCode"/>
        public override int GetHashCode()
        {
            // The hash uses the same comparer as Equals, so Uuids that differ only in case hash
            // alike.
            if (!string.IsNullOrEmpty(this.Uuid))
            {
                return StringComparer.InvariantCultureIgnoreCase.GetHashCode(this.Uuid);
            }

            // With a null or empty Uuid the hash comes from object identity.
            return base.GetHashCode();
        }

        /// <summary>
        /// The Uuid goes through the constructor because the property has no setter. IsSecure and
        /// ServerRootUri are computed, so they follow from the copied Scheme, Host and Port.
        /// </summary>
        public object Clone()
        {
            // This is a shallow copy: MessageServer, Protocol and AuthenticationType are shared
            // with the original.
            HttpDestination clone = new HttpDestination(this.Uuid)
            {
                Name = Name,
                Description = Description,
                Scheme = this.Scheme,
                Host = this.Host,
                Port = this.Port,
                Msid = this.Msid,
                MessageServer = this.MessageServer,
                ServerTypes = this.ServerTypes,
                Protocol = this.Protocol,
                AuthenticationType = this.AuthenticationType,
                SystemId = this.SystemId,
                Language = this.Language,
            };
            return clone;
        }

        #endregion Public Methods
    }
}
