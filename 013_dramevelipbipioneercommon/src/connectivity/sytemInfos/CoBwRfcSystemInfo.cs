/*
 * Holds the connection settings of an RFC-reached BW system and decides from them whether SNC and
 * single sign-on apply. IsSecure combines the SNC enable flag, partner name, quality, launch mode,
 * an Origin suffix and a failure counter, which IncreaseNoOfSncConnectFailures, DisableSnc and
 * EnableSnc change. SsoEnabled and SncNoSso write each other's backing flags, more tightly for
 * local systems. MergeWithExternalDetails runs CopyFrom once per instance, guarded by a flag
 * excluded from serialization. Serialize and Deserialize use matching element names for the fields
 * they both handle.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Xml;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Connectivity;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.Interfaces.Logging;

namespace dramevel.ip.bi.pioneer.common.connectivity.sytemInfos
{
    /// <summary>
    /// Connection info for BW RFC systems.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{" + nameof(ToString) + "()}")]
    public class CoBwRfcSystemInfo : CoBwSystemInfo, IBwRfcSystemInfo
    {
        /// <summary>
        /// Specifies an empty (non-initialized) system info object.
        /// </summary>
        public static readonly IBwRfcSystemInfo Empty = new CoBwRfcSystemInfo();

        /// <summary>
        /// This property returns all the available Connection Properties.
        /// </summary>
        public static readonly string[] ConnectionProperties = new[]
        {
            nameof(SystemId), nameof(SystemName), nameof(MessageServerName), nameof(MessageServerService), nameof(ServerGroup), nameof(GatewayHost),
            nameof(SystemNumber), nameof(IsSecure), nameof(SsoEnabled), nameof(Client), nameof(Language), nameof(Origin), nameof(IsLaunchedWithSnc),
            nameof(SncPartnerName), nameof(SncQuality), nameof(SncNoSso), nameof(BoeId), nameof(BoeCuid), nameof(SapRouter), nameof(SystemDescription),      
            nameof(IsLocal),  nameof(IsLaunchedFromFile), nameof(AuthenticationType)
        };

        /// <summary>
        /// Marker looked for inside Origin; IsSecure requires it for systems not launched with SNC,
        /// and EnableSnc appends it when it is missing.
        /// </summary>
        private const string OriginSncSuffix = "_SNC";
        /// <summary>
        /// Once this many SNC failures are counted, IsSecure reports false for systems not launched
        /// with SNC. With 2, one failure keeps 1 &lt; 2 true and a second makes 2 &lt; 2 false;
        /// DisableSnc jumps the counter straight to this value.
        /// </summary>
        private const int MaxSncConnectionFailures = 2;
        /// <summary>
        /// Lowest parsed SncQuality that counts as SNC-enabled in IsSecure and EnableSnc; a quality
        /// of 0, -1 or unparsable text disables SNC.
        /// </summary>
        private const int MinSncEnabledQuality = 1;

        /// <summary>
        /// Starts true, so a fresh instance can be secure as soon as partner name and quality are
        /// set. It is written by the IsSecure setter, DisableSnc, EnableSnc and CopyFrom.
        /// </summary>
        private bool _isSncEnabled = true;
        /// <summary>
        /// Starts true, meaning SNC without single sign-on by default. The SncNoSso setter, and the
        /// SsoEnabled setter for local systems, keep it as the inverse of the inherited SSO flag.
        /// </summary>
        private bool _sncNoSso = true;

        /// <summary>
        /// Counts failed SNC logons. IsSecure compares it against MaxSncConnectionFailures, and
        /// CopyFrom carries it over from the source.
        /// </summary>
        private int _noOfSncConnectionFailures;
        private string _serverGroup;
        private string _messageServerName;
        private string _uuid;
        private string _origin;
        private string _systemNumber;
        private string _messageServerService;
        private string _sncPartnerName;
        /// <summary>
        /// Kept as text. The property setter admits only blank text, an integer from -1 to 9, or a
        /// configured replacement, but CopyFrom writes this field directly.
        /// </summary>
        private string _sncQuality;
        /// <summary>
        /// Has no public setter; only the constructor, Deserialize and CopyFrom change it.
        /// </summary>
        private bool _isLaunchedWithSnc;
        private string _client;
        private string _gatewayHost;
        private string _gatewayServiceNo;
        private string _grtData;

        /// <summary>
        /// The BW auth method type.
        /// </summary>
        private string _authenticationType = "0";

        /// <summary>
        /// NonSerialized, so a binary-deserialized copy starts unmerged and
        /// MergeWithExternalDetails will copy into it again.
        /// </summary>
        [NonSerialized]
        private bool _isMergedWithExternalDetails;

        /// <summary>
        /// Initializes a new instance of the <see cref="CoBwRfcSystemInfo"/> class.
        /// </summary>
        public CoBwRfcSystemInfo()
        {
            // Marks the instance as a BW system with planning support. Every constructor runs
            // this, because the other constructor chains to it.
            _systemType = SystemType.BW_SYSTEM;
            _supportsPlanning = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CoBwRfcSystemInfo"/> class.
        /// </summary>
        /// <param name="isLaunchedWithSnc"><c>true</c> when launched with SNC, otherwise <c>false</c>.</param>
        /// <param name="uuid">The short identifier for the connection.</param>  
        public CoBwRfcSystemInfo(bool isLaunchedWithSnc, string uuid = null) : this()
        {
            _isLaunchedWithSnc = isLaunchedWithSnc;
            // Null is allowed, and it leaves Equals and GetHashCode falling back to the base
            // class.
            Uuid = uuid;
        }

        /// <summary>
        /// A short identifier for the connection.
        /// </summary>
        public string Uuid
        {
            get { return _uuid; }
            private set { _uuid = value; }
        }

        /// <inheritdoc/>
        public string ServerGroup
        {
            get { return _serverGroup; }
            set { _serverGroup = value; }
        }

        /// <inheritdoc/>
        public string MessageServerName
        {
            get { return _messageServerName; }
            set { _messageServerName = value; }
        }

        /// <inheritdoc/>
        public string Origin
        {
            get { return _origin; }
            set { _origin = value; }
        }

        /// <inheritdoc/>
        public string SystemNumber
        {
            get { return _systemNumber; }
            set { _systemNumber = value; }
        }

        /// <inheritdoc/>
        public string MessageServerService
        {
            get { return _messageServerService; }
            set { _messageServerService = value; }
        }

        /// <inheritdoc/>
        public string SncPartnerName
        {
            get { return _sncPartnerName; }
            set { _sncPartnerName = value; }
        }

        /// <inheritdoc/>
        public string SncQuality
        {
            get
            {
                return _sncQuality;
            }

            set
            {
                if (!string.IsNullOrWhiteSpace(value))
                {
                    // Empty or whitespace text skips validation and is stored as is. Other text
                    // that does not parse, or lies outside -1..9, is replaced by the configured
                    // DefaultSncQuality when that parses as an integer, and is otherwise rejected.
                    // For example, '12' with a configured '3' stores '3', and '12' with nothing
                    // configured throws.
                    if (!int.TryParse(value, out int numValue) || numValue < -1 || numValue > 9)
                    {
                        string overrideVal = ConnectionConfiguration.Instance.DefaultSncQuality.Value;
                        if (!string.IsNullOrWhiteSpace(overrideVal) && int.TryParse(overrideVal, out int configuredOverride))
                        {
                            CoLogger.Write($"SncQuality: Overrides the given invalid string '{value}' with " +
                                $"'{configuredOverride}' before setting the value. SystemId: {this.SystemId}.",
                                CoLogger.Severity.Warning);
                            // Stored through int.ToString, so the parsed configured number is kept
                            // rather than the raw configured text.
                            value = configuredOverride.ToString();
                        }
                        else
                        {
                            // Thrown before the assignment below, so the previous quality stays in
                            // place.
                            throw new ArgumentException($"Cannot assign '{value}' to SNC Quality. Expects an integer between -1 and 9");
                        }
                    }
                }

                _sncQuality = value;
            }
        }

        /// <inheritdoc/>
        public override bool IsSecure
        {
            get
            {
                // Not secure, whatever the launch mode, if any of these hold: SNC is switched off,
                // the partner name is blank, or the quality does not parse or is below 1.
                if (!_isSncEnabled || string.IsNullOrWhiteSpace(_sncPartnerName) ||
                    !int.TryParse(_sncQuality, out int sncQualityMinSc) || sncQualityMinSc < MinSncEnabledQuality)
                {
                    return false;
                }

                // A system launched with SNC is secure once the checks above pass; the failure
                // counter and Origin are not consulted for it.
                if (IsLaunchedWithSnc)
                {
                    return true;
                }

                if (string.IsNullOrEmpty(Origin))
                {
                    return false;
                }

                // Otherwise Origin must contain the suffix and fewer than the maximum number of
                // failures must be recorded. For example, Origin 'X_SNC' with one failure gives
                // true, and after one more counted failure it gives false.
                return _noOfSncConnectionFailures < MaxSncConnectionFailures && Origin.Contains(OriginSncSuffix);
            }

            set
            {
                // Only toggles the enable flag. The getter can still return false after setting
                // true, when the partner name, quality, Origin or failure count rule SNC out.
                _isSncEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether SNC is used without Single Sign-On.
        /// </summary>
        /// <value><c>true</c> if the system should not use Single Sign-On, otherwise <c>false</c>.</value>
        public bool SncNoSso
        {
            get { return _sncNoSso; }

            set
            {
                // Returning early on an unchanged value leaves an SSO flag set separately through
                // SsoEnabled untouched.
                if (_sncNoSso == value)
                {
                    return;
                }

                _sncNoSso = value;
                // Keeps the inherited SSO flag the inverse of this one.
                _ssoEnabled = !value;
            }
        }

        /// <inheritdoc/>
        public override bool SsoEnabled
        {
            get
            {
                // Non-local systems report the stored SSO flag directly.
                if (!IsLocal)
                {
                    return _ssoEnabled;
                }

                // Local systems derive the value instead: only secure SNC without the no-SSO
                // option counts as SSO, and the stored flag is ignored.
                return IsSecure && !_sncNoSso;
            }
            set
            {
                _ssoEnabled = value;
                if (IsLocal)
                {
                    // The no-SSO flag is rewritten only for local systems; for other systems the
                    // two flags can disagree after this setter runs.
                    _sncNoSso = !value;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the system is launched with SNC.
        /// </summary>
        public bool IsLaunchedWithSnc => _isLaunchedWithSnc;

        /// <summary>
        /// Gets a value indicating whether SNC port is defined in the <see cref="ServerGroup"/> or the <see cref="MessageServerName"/>
        /// </summary>
        [Obsolete("To be removed. Please do not use in new implementations.")]
        public bool IsSecurePortDefinedInServer
        {
            get
            {
                // An empty ServerGroup returns false without looking at MessageServerName.
                if (string.IsNullOrEmpty(ServerGroup))
                {
                    return false;
                }

                bool ret = IsSecurePortDefined(ServerGroup);
                // MessageServerName is checked only when it is not empty and ServerGroup gave no
                // match.
                if (string.IsNullOrEmpty(MessageServerName) || ret)
                {
                    return ret;
                }

                ret = IsSecurePortDefined(MessageServerName);
                return ret;
            }
        }

        /// <inheritdoc/>
        public string Client
        {
            get { return _client; }
            set { _client = value; }
        }

        /// <inheritdoc/>
        public string GatewayHost
        {
            get { return _gatewayHost; }
            set { _gatewayHost = value; }
        }

        /// <inheritdoc/>
        public string GatewayServiceNo
        {
            get { return _gatewayServiceNo; }
            set { _gatewayServiceNo = value; }
        }

        /// <inheritdoc/>
        public string GRTData
        {
            get { return _grtData; }
            set { _grtData = value; }
        }

        /// <summary>
        /// The BW auth method type.
        /// </summary>
        public string AuthenticationType
        {
            get
            {
                return _authenticationType;
            }

            set
            {
                _authenticationType = value;
            }
        }

        /// <summary>
        /// Gets the specific alias for the system.
        /// </summary>
        public override string Alias
        {
            get
            {
                // Built on first read and cached in _alias as 'OSS' (when OssHelper flags the
                // system) or RuntimeId, then an underscore and ContextId. For example, RuntimeId
                // 'R1' and ContextId 'C2' give 'R1_C2'. Later changes to those values do not
                // change a cached alias.
                return _alias ?? (_alias = (OssHelper.IsOssSystem(this) ? "OSS" : RuntimeId) + "_" + ContextId);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is merged with external details.
        /// </summary>
        ///
        /// <returns>
        /// True if this object is merged with external details, false if not.
        /// </returns>
        public bool IsMergedWithExternalDetails
        {
            get
            {
                return _isMergedWithExternalDetails;
            }

            set
            {
                _isMergedWithExternalDetails = value;
            }
        }

        /// <summary>
        /// This method will increase the count of failed SNC connection attempts.
        /// </summary>
        public void IncreaseNoOfSncConnectFailures()
        {
            // When SNC runs without SSO, this call leaves the counter unchanged.
            if (SncNoSso)
            {
                return;
            }

            // Two counted failures reach MaxSncConnectionFailures. IsSecure then stays false
            // unless the system was launched with SNC or EnableSnc resets the count.
            _noOfSncConnectionFailures++;
        }

        /// <summary>
        /// This method will merge with other system info
        /// </summary>
        /// <param name="externalDetails">The external details to be merged into this instance.</param>
        /// <param name="overwrite"> Specifies whether to overwrite the current values (<c>true</c>) or keep them and only write new values to empty properties (<c>false</c>) (optional)..</param>
        /// <param name="copyNullOrEmptyValue">How to treat null or empty values.</param>
        public void MergeWithExternalDetails(IBwRfcSystemInfo externalDetails, bool overwrite = false, bool? copyNullOrEmptyValue = null)
        {
            if (externalDetails == null)
            {
                return;
            }

            // Merging with itself copies nothing but still marks the instance as merged.
            if (ReferenceEquals(this, externalDetails))
            {
                CoLogger.Write("MERGE: Not continued due to the same instance.", CoLogger.Severity.Information, AoPluginLogCategory.Connection);
                _isMergedWithExternalDetails = true;
                return;
            }

            // Only the first merge copies values. Later calls are logged and ignored until the
            // flag is cleared through IsMergedWithExternalDetails.
            if (_isMergedWithExternalDetails)
            {
                TraceLog.Warn(AoPluginLogCategory.Connection, $"Skipped merging with external system info {externalDetails.SystemId} " +
                    $"({externalDetails.SystemName}), as this instance has already been merged.");

                return;
            }

            // CopyFrom copies only from a CoBwRfcSystemInfo; the merged flag below is set either
            // way.
            CopyFrom(externalDetails, overwrite, copyNullOrEmptyValue);

            _isMergedWithExternalDetails = true;
        }

        /// <summary>
        /// Configures and ensures that any following SNC logon attempts to the system will fail.
        /// </summary>
        public void DisableSnc()
        {
            // Setting the counter to the limit and clearing the enable flag both make IsSecure
            // false. Setting IsSecure to true afterwards therefore restores SNC only for systems
            // launched with SNC; EnableSnc resets both values.
            _noOfSncConnectionFailures = MaxSncConnectionFailures;
            _isSncEnabled = false;
        }

        /// <summary>
        /// This method enables future SNC logon attempts and resets the counter of SNC connection failures.
        /// </summary>
        /// <param name="sncInfoSource">
        /// The system info to be used for SNC configuration, reference the same instance otherwise.
        /// Optional. When not provided, the SNC settings are not synchronized.
        /// </param>
        public void EnableSnc(IBwRfcSystemInfo sncInfoSource = null)
        {
            // Re-enables SNC and resets the counter before any validation, so both changes remain
            // even if an exception is thrown below.
            _isSncEnabled = true;
            _noOfSncConnectionFailures = 0;

            if (sncInfoSource == null)
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(sncInfoSource.SncPartnerName))
            {
                throw new ArgumentException("The provided SNC info source has no valid SNC Partner Name.", nameof(sncInfoSource));
            }

            // The quality must parse to at least 1, the same threshold IsSecure uses; '0' or 'abc'
            // throws here.
            if (!int.TryParse(sncInfoSource.SncQuality, out int numSncQuality) || numSncQuality < MinSncEnabledQuality)
            {
                throw new ArgumentException($"The provided SNC info source has SNC Quality of '{sncInfoSource.SncQuality}', " +
                    $"but the same shall be >= {MinSncEnabledQuality}", nameof(sncInfoSource));
            }

            // Both values go through the property setters, so the quality passes the -1..9 check
            // again.
            SncPartnerName = sncInfoSource.SncPartnerName;
            SncQuality = sncInfoSource.SncQuality;
            // If this Origin lacks the suffix, the source's Origin is taken when it contains the
            // suffix; otherwise the suffix is appended to this Origin. For example, 'PROD' with
            // source 'X' gives 'PROD_SNC', and a null Origin gives '_SNC'.
            if (!(_origin?.Contains(OriginSncSuffix) ?? false))
            {
                _origin = sncInfoSource.Origin?.Contains(OriginSncSuffix) ?? false ? sncInfoSource.Origin : (_origin ?? string.Empty) + OriginSncSuffix;
            }
        }

        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to the current <see cref="CoBwRfcSystemInfo"/>.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>True if the specified object is equal to the current object, otherwise false.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The exact runtime types must match, so an instance of a derived type never equals a
            // plain one.
            if (GetType() != obj.GetType())
            {
                return false;
            }

            // Without a Uuid on this side, equality falls back to the base class. With one, only
            // Uuids are compared, so two instances with the same Uuid are equal even when their
            // other settings differ.
            if (string.IsNullOrEmpty(Uuid))
            {
                return base.Equals(obj);
            }

            var other = (IBwRfcSystemInfo)obj;
            // Returns false when the other Uuid is null.
            return Uuid.Equals(other.Uuid);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>A number that is used to insert and retrieve an instance of the <see cref="CoBwRfcSystemInfo"/> type.</returns>
        public override int GetHashCode()
        {
            // Follows Equals: a set Uuid alone drives the hash, otherwise the base hash is used.
            if (!string.IsNullOrEmpty(Uuid))
            {
                return Uuid.GetHashCode();
            }

            return base.GetHashCode();
        }

        /// <inheritdoc/>
        public override void CopyFrom(ISystemInfo source, bool overwrite = false, bool? copyNullOrEmptyValue = null)
        {
            // A source of any other ISystemInfo type is ignored entirely, including the base
            // fields.
            if (ReferenceEquals(this, source) ||
               !(source is CoBwRfcSystemInfo other))
            {
                return;
            }

            base.CopyFrom(source, overwrite, copyNullOrEmptyValue);

            // An explicit copyNullOrEmptyValue sets both flags below. Otherwise one flag comes
            // from whether OssHelper flags the source, and the other from overwrite or this
            // instance having a local origin. CopyIfNotEmpty uses both flags to decide, field by
            // field, whether the source value replaces this one.
            bool isOssSystemSource = copyNullOrEmptyValue ?? OssHelper.IsOssSystem(source);
            bool isLocalOrigin = copyNullOrEmptyValue ?? (overwrite || IsLocalOrigin());

            // The merged flag and, further down, the failure counter are carried over too, so a
            // copy can start already merged or with SNC failures counted.
            CopyIfNotEmpty(other.IsMergedWithExternalDetails, ref _isMergedWithExternalDetails, isLocalOrigin, isOssSystemSource);
            CopyIfNotEmpty(other.SystemNumber, ref _systemNumber, isLocalOrigin, isOssSystemSource);

            // Server addressing is copied as a group only when the source is OSS, overwrite is
            // set, or neither a message server nor a server group is present here, so an existing
            // address is otherwise left alone.
            if (isOssSystemSource || overwrite || (string.IsNullOrWhiteSpace(_messageServerName) && string.IsNullOrWhiteSpace(_serverGroup)))
            {
                CopyIfNotEmpty(other.MessageServerService, ref _messageServerService, isLocalOrigin, isOssSystemSource);
                CopyIfNotEmpty(other.MessageServerName, ref _messageServerName, isLocalOrigin, isOssSystemSource);
                // ServerGroup is taken only when overwrite is set or there is still no message
                // server name after the copy above.
                if (overwrite || string.IsNullOrWhiteSpace(_messageServerName))
                {
                    CopyIfNotEmpty(other.ServerGroup, ref _serverGroup, isLocalOrigin, isOssSystemSource);
                }
            }

            // These lines write backing fields directly, bypassing the SncQuality validation and
            // the SncNoSso setter's SSO update.
            CopyIfNotEmpty(other.SncNoSso, ref _sncNoSso, isLocalOrigin, isOssSystemSource);
            CopyIfNotEmpty(other.SncQuality, ref _sncQuality, isLocalOrigin, isOssSystemSource);
            CopyIfNotEmpty(other.SncPartnerName, ref _sncPartnerName, isLocalOrigin, isOssSystemSource);
            CopyIfNotEmpty(other._isSncEnabled, ref _isSncEnabled, isLocalOrigin, isOssSystemSource);
            CopyIfNotEmpty(other._isLaunchedWithSnc, ref _isLaunchedWithSnc, isLocalOrigin, isOssSystemSource);
            CopyIfNotEmpty(other.SapRouter, ref _sapRouter, isLocalOrigin, isOssSystemSource);
            CopyIfNotEmpty(other.GatewayHost, ref _gatewayHost, isLocalOrigin, isOssSystemSource);
            CopyIfNotEmpty(other.GatewayServiceNo, ref _gatewayServiceNo, isLocalOrigin, isOssSystemSource);
            CopyIfNotEmpty(other.Origin, ref _origin, isLocalOrigin, isOssSystemSource);
            CopyIfNotEmpty(other._noOfSncConnectionFailures, ref _noOfSncConnectionFailures, isLocalOrigin, isOssSystemSource);
            CopyIfNotEmpty(other.Language, ref _language, isLocalOrigin, isOssSystemSource);
            CopyIfNotEmpty(other.Client, ref _client, isLocalOrigin, isOssSystemSource);
            CopyIfNotEmpty(other.GRTData, ref _grtData, isLocalOrigin, isOssSystemSource);
            CopyIfNotEmpty(other.AuthenticationType, ref _authenticationType, isLocalOrigin, isOssSystemSource);
            // Uuid always passes false as the OSS flag, so the OSS-source rule does not apply to
            // it.
            CopyIfNotEmpty(other.Uuid, ref _uuid, isLocalOrigin, false);
        }

        /// <inheritdoc/>
        public override void Log(string header)
        {
            // Starts from the base builder and adds the BW fields. Most text fields appear only
            // when non-empty, while flags, the failure count and AuthenticationType are always
            // written; the width of -32 left-aligns the names.
            StringBuilder builder = GetLogInfoBuilder(header);
            builder.AppendLine("\r\n\t--- BW Specific Info ---\r\n");
            builder.AppendLineIf($"\t{nameof(SystemNumber),-32}: {SystemNumber}", !string.IsNullOrEmpty(SystemNumber));
            builder.AppendLine($"\t{nameof(IsMergedWithExternalDetails),-32}: {IsMergedWithExternalDetails}");
            builder.AppendLineIf($"\t{nameof(MessageServerService),-32}: {MessageServerService}", !string.IsNullOrEmpty(MessageServerService));
            builder.AppendLineIf($"\t{nameof(MessageServerName),-32}: {MessageServerName}", !string.IsNullOrEmpty(MessageServerName));
            builder.AppendLineIf($"\t{nameof(ServerGroup),-32}: {ServerGroup}", !string.IsNullOrEmpty(ServerGroup));
            builder.AppendLine($"\t{nameof(SncNoSso),-32}: {SncNoSso}");
            builder.AppendLineIf($"\t{nameof(SncQuality),-32}: {SncQuality}", !string.IsNullOrEmpty(SncQuality));
            builder.AppendLineIf($"\t{nameof(SncPartnerName),-32}: {SncPartnerName}", !string.IsNullOrEmpty(SncPartnerName));
            builder.AppendLine($"\t{nameof(IsSecure),-32}: {IsSecure}");
            builder.AppendLineIf($"\t{nameof(SapRouter),-32}: {SapRouter}", !string.IsNullOrEmpty(SapRouter));
            builder.AppendLineIf($"\t{nameof(GatewayHost),-32}: {GatewayHost}", !string.IsNullOrEmpty(GatewayHost));
            builder.AppendLineIf($"\t{nameof(GatewayServiceNo),-32}: {GatewayServiceNo}", !string.IsNullOrEmpty(GatewayServiceNo));
            builder.AppendLineIf($"\t{nameof(Origin),-32}: {Origin}", !string.IsNullOrEmpty(Origin));
            // The counter has no property, so a literal label stands in for nameof.
            builder.AppendLine($"\t{"SncConnectionFailures",-32}: {_noOfSncConnectionFailures}");
            builder.AppendLineIf($"\t{nameof(Language),-32}: {Language}", !string.IsNullOrEmpty(Language));
            builder.AppendLineIf($"\t{nameof(Client),-32}: {Client}", !string.IsNullOrEmpty(Client));
            builder.AppendLineIf($"\t{nameof(GRTData),-32}: {GRTData}", !string.IsNullOrEmpty(GRTData));
            builder.AppendLine($"\t{nameof(AuthenticationType),-32}: {AuthenticationType}");
            // Written at debug level to the connection category.
            TraceLog.Debug(AoPluginLogCategory.Connection, builder.ToString());
        }

        /// <summary>
        /// Sets the <see cref="Uuid"/> if it has not been set yet.
        /// </summary>
        /// <param name="uuid">The unique id.</param>
        public void SetUuid(string uuid)
        {
            // If we already have an uuid, skip updating it in all cases.
            if (!string.IsNullOrWhiteSpace(uuid) && string.IsNullOrWhiteSpace(_uuid))
            {
                _uuid = uuid;
                return;
            }

            // Reached when the input is blank or a Uuid is already set. The skip is logged only
            // when the values differ, so setting the same Uuid again is silent.
            if (!string.Equals(uuid, _uuid))
            {
                CoLogger.Write($"Skipped setting uuid '{_uuid}' -> '{uuid}' for SysInfo {SystemId}.", CoLogger.Severity.Verbose);
            }
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // Used by DebuggerDisplay. The IsSncEnabled label shows IsSecure, not the raw enable
            // flag.
            return $"Id: {SystemId}, SysName: {SystemName}, SysNumber: {SystemNumber}, Client: {Client}, BoeCuid: {BoeCuid}, IsLocal: {IsLocal}, IsLaunchedFromFile: {IsLaunchedFromFile}, " +
                $"RuntimeId: {RuntimeId}, SncName: {SncPartnerName}, SncQuality: {SncQuality}, AuthType: {AuthenticationType}, SsoEnabled: {SsoEnabled}, IsSncEnabled: {IsSecure}, " +
                $"Gateway: {GatewayHost}, MsgServer: {MessageServerName}, GroupServer: {ServerGroup}, Router: {SapRouter}";
        }

        /// <inheritdoc/>
        public override void Serialize(XmlWriter writer)
        {
            writer.WriteStartElement(XmlSystemInfo);
            // Base fields are written inside the same element, ahead of the BW fields.
            SerializeBase(writer);
            writer.WriteElementStringIfNotEmpty("ServerGroup", ServerGroup);
            writer.WriteElementStringIfNotEmpty("MessageServerName", MessageServerName);
            writer.WriteElementStringIfNotEmpty("MessageServerService", MessageServerService);
            writer.WriteElementStringIfNotEmpty("Origin", Origin);
            writer.WriteElementStringIfNotEmpty("SystemNumber", SystemNumber);
            writer.WriteElementStringIfNotEmpty("Client", Client);
            writer.WriteElementStringIfNotEmpty("Language", Language);
            writer.WriteElementStringIfNotEmpty("SapRouter", SapRouter);
            writer.WriteElementStringIfNotEmpty("GatewayHost", GatewayHost);
            writer.WriteElementStringIfNotEmpty("GatewayServiceNo", GatewayServiceNo);
            writer.WriteElementStringIfNotEmpty("SncPartnerName", SncPartnerName);
            writer.WriteElementStringIfNotEmpty("SncQuality", SncQuality);
            // A false value is not written, leaving the element absent.
            if (IsLaunchedWithSnc)
            {
                writer.WriteElementString("IsLaunchedWithSnc", IsLaunchedWithSnc.ToString());
            }

            // The element name SncNoSSO is matched exactly by Deserialize, and the value is the
            // bool's True or False text.
            writer.WriteElementStringIfNotEmpty("SncNoSSO", SncNoSso.ToString());
            writer.WriteElementStringIfNotEmpty("Uuid", Uuid);
            writer.WriteEndElement();
        }

        /// <inheritdoc/>
        public override bool Deserialize(XmlNode systemInfoNode)
        {
            // Returns false when the base part fails, leaving the BW fields unchanged.
            if (!base.Deserialize(systemInfoNode))
            {
                return false;
            }

            ServerGroup = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, "ServerGroup");
            MessageServerName = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, "MessageServerName");
            MessageServerService = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, "MessageServerService");
            Origin = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, "Origin");
            SystemNumber = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, "SystemNumber");
            SncPartnerName = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, "SncPartnerName");
            // Goes through the validating setter, so a stored out-of-range quality is replaced by
            // the configured default or throws here.
            SncQuality = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, "SncQuality");
            Client = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, "Client");
            Language = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, "Language");
            SapRouter = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, "SapRouter");
            GatewayHost = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, "GatewayHost");
            GatewayServiceNo = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, "GatewayServiceNo");
            // Assigning through the SncNoSso setter also updates the SSO flag when the value
            // changes.
            SncNoSso = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, "SncNoSSO").ToBool();
            // Uses the private setter, so, unlike SetUuid, any existing Uuid is replaced.
            Uuid = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, "Uuid");
            // Written to the field directly, because the property has no setter.
            _isLaunchedWithSnc = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, "IsLaunchedWithSnc").ToBool();

            return true;
        }

        private bool IsSecurePortDefined(string serverString)
        {
            // Compares the positions of the last '/H/' and the last '/S/48', ignoring case; the
            // result is true only when the latter exists and comes later. For example,
            // '/H/host/S/4800' gives 0 < 7, true, and '/S/4800/H/host' gives 7 < 0, false.
            int lastClassicPortIndex = serverString.LastIndexOf("/H/", StringComparison.OrdinalIgnoreCase);
            int lastSecurePortIndex = serverString.LastIndexOf("/S/48", StringComparison.OrdinalIgnoreCase);

            if (lastSecurePortIndex < 0)
            {
                return false;
            }

            return lastClassicPortIndex < lastSecurePortIndex;
        }
    }
}
