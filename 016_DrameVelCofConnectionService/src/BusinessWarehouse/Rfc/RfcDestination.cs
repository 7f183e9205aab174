using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.Connection.Authentication;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.Rfc;
using System;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse.Rfc
{
    /// <summary>
    /// Object to store the RFC destination data
    /// </summary>
    internal class RfcDestination : IRfcDestination
    {
        /// <summary>
        /// Used to see if the connection is secure by searching for SNC in the origin
        /// </summary>
        private const string Snc = "_SNC";

        /// <summary>
        /// Number of connection failures before disabling SNC
        /// </summary>
        private const int MaxSncConnectionFailures = 2;
        /// <summary>
        /// Read by IsSecure, where it forces true regardless of origin or failure count.
        /// </summary>
        private bool _isLaunchedWithSnc;
        /// <summary>
        /// Counts SNC failures; once it reaches MaxSncConnectionFailures, IsSecure returns false
        /// unless launched with SNC.
        /// </summary>
        private int _noOfSncConnectionFailures;

        /// <summary>
        /// Null means the type is derived from the SNC settings on each read.
        /// </summary>
        private IAuthenticationType _authenticationType;

        public RfcDestination() : this(string.Empty)
        { }

        /// <summary>
        /// Defaults to "0", so single sign-on stays on unless it is set to "1".
        /// </summary>
        public string SncNoSso { get; set; } = "0";

        public RfcDestination(string grtData)
        {
            GrtData = grtData;
        }

        /// <summary>
        /// System number
        /// </summary>
        public string SystemNumber { get; set; }

        /// <summary>
        /// <see cref="IDestination.Protocol"/>
        /// </summary>
        public IProtocol Protocol => global::DrameVel.Cof.Interfaces.Connection.Protocol.Rfc;

        /// <summary>
        /// Name of the destination
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Description of the destination
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// <see cref="IDestination.AuthenticationType"/>
        /// </summary>
        public IAuthenticationType AuthenticationType
        {
            // Reading never caches, so a derived value follows later changes to IsSecure or
            // SncNoSso.
            get => GetAuthenticationType();
            set => _authenticationType = value;
        }

        /// <summary>
        /// System id of destination
        /// </summary>
        public string SystemId { get; set; }

        /// <summary>
        /// Unique id to connect (used e.g for Grt connection properties)
        /// </summary>
        public string Uuid { get; set; }

        /// <summary>
        /// Server group name
        /// </summary>
        public string ServerGroup { get; set; }

        /// <summary>
        /// Message server name
        /// </summary>
        public string MessageServerName { get; set; }

        /// <summary>
        /// Origin of the destination
        /// </summary>
        public string Origin { get; set; }

        /// <summary>
        /// Message server service
        /// </summary>
        public string MessageServerService { get; set; }

        /// <summary>
        /// <see cref="IRfcDestination.SncPartnerName"/>
        /// </summary>
        public string SncPartnerName { get; set; }

        /// <summary>
        /// <see cref="IRfcDestination.SncQuality"/>
        /// </summary>
        public string SncQuality { get; set; }

        /// <summary>
        /// <see cref="IRfcDestination.IsSecure"/>
        /// </summary>
        public bool IsSecure
        {
            get
            {
                if (_isLaunchedWithSnc)
                {
                    return true;
                }
                if (string.IsNullOrEmpty(Origin))
                {
                    return false;
                }
                // The origin match is case-sensitive: "_SNC" counts, "_snc" does not.
                return _noOfSncConnectionFailures < MaxSncConnectionFailures && Origin.Contains(Snc);
            }
        }

        /// <summary>
        /// <see cref="IRfcDestination.Client"/>
        /// </summary>
        public string Client { get; set; }


        /// <summary>
        /// <see cref="IRfcDestination.Language"/>
        /// </summary>
        public string Language { get; set; }


        /// <summary>
        /// Gets/sets the SapRouter string
        /// </summary>
        public string SapRouter { get; set; }

        /// <summary>
        /// Gets/sets the GatewayHost connection parameter
        /// </summary>
        public string GatewayHost { get; set; }

        /// <summary>
        /// Gets/sets the GatewayServiceNo connection parameter
        /// </summary>
        public string GatewayServiceNo { get; set; }

        /// <summary>
        /// Get/set grt data
        /// </summary>
        public string GrtData { get; set; }

        /// <summary>
        /// Disables Snc by setting the number of connection failures past the threshold.
        /// </summary>
        public void DisableSnc()
        {
            // Setting the count to the threshold makes IsSecure false at once, without waiting for
            // real failures.
            _noOfSncConnectionFailures = MaxSncConnectionFailures;
        }

        /// <summary>
        /// Enables Snc by setting the number of connection failures to 0.
        /// </summary>
        public void EnableSnc()
        {
            _noOfSncConnectionFailures = 0;
        }

        /// <summary>
        /// To string override (for better debugging)
        /// </summary>
        /// <returns><see cref="object.ToString"/></returns>
        public override string ToString()
        {
            return "SystemId: " + SystemId + ", SystemNumber: " + SystemNumber + ", Name: " + Name + ", Description: " + Description +
                ", Uuid: " + Uuid + ", MessageServerName: " + MessageServerName + ", MessageServerService: " + MessageServerService +
                ", ServerGroup: " + ServerGroup + ", GatewayHost: " + GatewayHost + ", GatewayServiceNo: " + GatewayServiceNo + ", Client: " + Client + ", " +
                $"{nameof(Language)}: {Language}, {nameof(Origin)}: {Origin}, {nameof(SapRouter)}: {SapRouter}, {nameof(IsSecure)}: {IsSecure}, " +
                $"SncNoSso: {SncNoSso}, " +
                $"SncPartnerName: {SncPartnerName}, SncQuality: {SncQuality}, " +
                $"{nameof(AuthenticationType)}: {AuthenticationType}";
        }

        /// <summary>
        /// Equals override
        /// </summary>
        /// <param name="iRfcDestination">The destination object</param>
        /// <returns>true if the objects match</returns>
        public override bool Equals(object iRfcDestination)
        {
            // Null and non-RfcDestination arguments both yield false through the typed overload.
            if (iRfcDestination == null)
            {
                return false;
            }
            RfcDestination dest = iRfcDestination as RfcDestination;

            return Equals(dest);
        }

        /// <summary>
        /// Equals override
        /// </summary>
        /// <param name="iRfcDestination">The destination object</param>
        /// <returns>true if the objects match</returns>
        public bool Equals(RfcDestination iRfcDestination)
        {
            // Equality compares Name only, ordinally, so two destinations with different hosts but
            // the same name are equal.
            return iRfcDestination != null &&
                string.Equals(Name, iRfcDestination.Name);

        }

        public override int GetHashCode()
        {
            // The hash covers only Name, matching Equals, so equal objects hash alike.
            return Name?.GetHashCode() ?? 0;
        }

        private IAuthenticationType GetAuthenticationType()
        {
            if (_authenticationType != null)
            {
                return _authenticationType;
            }

            // Without SNC the user must always supply a password.
            if (!IsSecure)
            {
                return global::DrameVel.Cof.Interfaces.Connection.Authentication.AuthenticationType.UserPassword;
            }

            if (string.IsNullOrEmpty(SncNoSso))
            {
                return global::DrameVel.Cof.Interfaces.Connection.Authentication.AuthenticationType.Sso;
            }

            // Only "1" selects user and password under SNC; empty or any other value gives single
            // sign-on.
            return SncNoSso != "1"
                ? global::DrameVel.Cof.Interfaces.Connection.Authentication.AuthenticationType.Sso
                : global::DrameVel.Cof.Interfaces.Connection.Authentication.AuthenticationType.UserPassword;
        }
    }
}
