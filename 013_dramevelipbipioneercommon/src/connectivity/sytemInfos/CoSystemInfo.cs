using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Connectivity;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.Interfaces.Logging;

namespace dramevel.ip.bi.pioneer.common.connectivity.sytemInfos
{
    /// <summary>
    /// This is the base class for the CoSystemInfo classes providing the common functionality and the definition of a minimal set of
    /// properties and methods. It contains information about the connection context for example for serialization or creation of a connection to a system.
    /// </summary>
    [Serializable()]
    [XmlInclude(typeof(CoBwSystemInfo))]
    [XmlInclude(typeof(CoBwWsSystemInfo))]
    [XmlInclude(typeof(CoBwRfcSystemInfo))]
    [XmlInclude(typeof(CoBoeSystemInfo))]
    [XmlInclude(typeof(CoHanaOdbcSystemInfo))]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "This class isn't really complex. It contains many similar properties with minimal logic.")]
    public abstract class CoSystemInfo : ISystemInfo, ICloneable, IReadOnlySystem, IBoeObject
    {
        /// <summary>
        /// The default context. Please use Analysis analysis service for a context based connection instead of this string.
        /// </summary>
        public const string DefaultContext = "Default";

        /// <summary>
        /// The XML systeminfo
        /// </summary>
        public const string XmlSystemInfo = "SystemInfo";

        /// <summary>
        /// The XML system type
        /// </summary>
        public const string XmlSystemType = "SystemType";

        /// <summary>
        /// The XML system information provider identifier
        /// </summary>
        public const string XmlSystemInfoProviderId = "SystemInfoProviderId";

        /// <summary>
        /// The XML system identifier on system information provider
        /// </summary>
        public const string XmlSystemIdOnSystemInfoProvider = "SystemIdOnSystemInfoProvider";

        // cached value of the alias, cached because composited by using the context and because it is used a lot in the code
        protected volatile string _alias;

        // the name of the system, used to connect for example BW over WS or RFC uses this name only
        private string _systemId;

        /// <summary>
        /// ID used by the desktop/browser adapters at runtime, used to get proxies for already established connections.
        /// The SystemId can be a system name or URL depending on the connection type, e.g. DEF_001 for BW connections or http://... for WS or HTTP(S) connections
        /// The RuntimeId has to be a unique name/ID of the system
        /// </summary>
        private string _runtimeId;

        private string _contextId;

        // "Friendly" description
        private string _systemName;

        // comments on the description: type and host perhaps
        private string _systemDescription;

        // the CUID of the ressource in the BOE, used for retrieving the data source information (for example servername, password, description, connection context URL) in the BOE
        private string _boeCuid;

        // the ID of the BOE, is created by the BOE and stored in the BOE database, it's deprecated, because the ID is reorganized in a regular interval in the BOE db
        private int _boeId;

        // determines if single sign on should be used.
        protected bool _ssoEnabled;

        protected string _language;

        protected bool _supportsPlanning;

        private bool _isBoeDataSource;

        private bool _isLaunchedFromFile;

        [NonSerialized()]
        private string _reentranceTicket;

        private bool _connectionSecurityState;

        private bool _isReadOnly;

        private string _systemInfoProviderId;

        private string _systemIdOnSystemInfoProvider;

        private ISystemInfo _systemInfoProvider;

        protected SystemType _systemType;

        /// <summary>
        /// Holds system info if system info is base for another system info
        /// </summary>
        [NonSerialized()]
        private ISystemInfo _source;

        /// <summary>
        /// Holds system info if system info is base for another system info, due to load design document protocol.
        /// Only used to track the origin and not to copy information or get settings from Desktop origin.
        /// </summary>
        private ISystemInfo _transportationSource;

        /// <summary>
        /// Property Id (e.g. ID for ISystemInfo)
        /// </summary>
        public virtual string SystemId
        {
            get => _systemId;
            set => _systemId = value;
        }

        /// <summary>
        /// Gets the Id for the current context.
        /// </summary>
        /// <remarks>Don't cache this because it changes with context.</remarks>
        public virtual string Alias
        {
            // The cached alias is built from ContextId, or "Default" when no context is set, so it
            // reads "<RuntimeId>_Default" until a context arrives. SetRuntimeId and SetContextId
            // clear the cache so it is rebuilt on the next read.
            get => _alias ?? (_alias = GetAlias(ContextId ?? DefaultContext));
        }

        /// <summary>
        /// Gets/Set the ID used by the desktop/browser adapters at runtime, used to get proxies for already established connections
        /// The SystemId can be a system name or URL depending on the connection type, e.g. DEF_001 for BW connections or http://... for WS or HTTP(S) connections
        /// The RuntimeId has to be a unique name/ID of the system, defaults to the SystemId if not set. Please have a look at the ISystemInfoProvider.
        /// </summary>
        public virtual string RuntimeId
        {
            // When no runtime id was set, this falls back to SystemId. Because of that, Equals can
            // see RuntimeId == SystemId and compare name and type as well.
            get => _runtimeId ?? _systemId;
            set => SetRuntimeId(value);
        }
        
        /// <summary>
        /// Gets/Sets the current context id
        /// </summary>
        public virtual string ContextId
        {
            get => _contextId;
            set => SetContextId(value);
        }

        /// <summary>
        /// Gets/Sets the Description
        /// </summary>
        public virtual string SystemName
        {
            get => _systemName;
            set => _systemName = value;
        }

        /// <summary>
        /// Gets/Sets the Comment on Description
        /// </summary>
        public virtual string SystemDescription
        {
            get => _systemDescription;
            set => _systemDescription = value;
        }

        /// <summary>
        /// Gets the SystemType of this CoSystemInfo
        /// </summary>
        public SystemType SystemType => _systemType;

        public string DisplayName => GetDisplayName()?.Trim();

        public virtual bool IsLocal => string.IsNullOrEmpty(_boeCuid);

        public virtual string Language
        {
            get => _language;

            set => _language = value;
        }

        public bool IsProvidedBySystemInfoProvider =>
            !string.IsNullOrWhiteSpace(SystemIdOnSystemInfoProvider) &&
            !string.IsNullOrWhiteSpace(SystemInfoProviderId);

        public string BoeCuid
        {
            get => _boeCuid;
            set => _boeCuid = value;
        }

        /// <summary>
        /// Get or set the SystemInfoProvider Id.
        /// </summary>
        public virtual string SystemInfoProviderId
        {
            get => _systemInfoProviderId;
            set => _systemInfoProviderId = value;
        }

        /// <summary>
        /// Get or set system id on system info provider.
        /// </summary>
        public virtual string SystemIdOnSystemInfoProvider
        {
            get => _systemIdOnSystemInfoProvider;
            set => _systemIdOnSystemInfoProvider = value;
        }

        /// <summary>
        /// Get or set the SystemInfoProvider.
        /// </summary>
        /// <value>
        /// The SystemInfoProvider.
        /// </value>
        /// <remarks>
        /// The Provider model was introduced to have
        /// the capability for different connector behavior based on
        /// different system info providers (LandscapeRegistry/PSE, TDS, BOE, ...).
        /// E.g. use another BoeId for URLs coming from LandscapeRegistry than from BOE provider.
        /// Subprovider: To connect to a subsystem that is managed in the provider the subprovider is used, e.g.
        /// get special boeId for a subsystem that is managed in the LandscapeRegistry (provider is LandscapeRegistry,
        /// subprovider e.g. BW-BPC) to retrieve the connection context URL for this subsystem from the URL.
        /// </remarks>
        [XmlIgnore]
        public virtual ISystemInfo SystemInfoProvider
        {
            get => _systemInfoProvider;
            set
            {
                _systemInfoProvider = value;
                // Assigning the provider makes the contexts agree. If this info has no context it
                // takes the provider's, and if the provider has none it gets this one. When both
                // have a context, both are kept as they are.
                if (_systemInfoProvider == null || string.Equals(ContextId, _systemInfoProvider.ContextId))
                {
                    return;
                }

                var providerAsCoSystemInfo = _systemInfoProvider as CoSystemInfo;
                // For a CoSystemInfo provider the raw field is read, so only an explicitly set
                // context counts and any computed value from an overridden getter is ignored.
                var providerContext = providerAsCoSystemInfo != null ? providerAsCoSystemInfo._contextId : _systemInfoProvider.ContextId;
                if (string.IsNullOrWhiteSpace(_contextId) && !string.IsNullOrWhiteSpace(providerContext))
                {
                    // we should never determine analysis context from provider
                    _contextId = _systemInfoProvider.ContextId;
                    _alias = null;
                }
                else if (string.IsNullOrWhiteSpace(providerContext) && !string.IsNullOrWhiteSpace(_contextId))
                {
                    _systemInfoProvider.ContextId = _contextId;
                }
            }
        }

        public int BoeId
        {
            get => _boeId;
            set
            {
                // Only a real change is logged, and a reset to zero is never logged.
                if (_boeId == value)
                {
                    return;
                }

                _boeId = value;
                if (value != 0)
                {
                    CoLogger.Write($"Setting BoeId to {_boeId}", CoLogger.Severity.Verbose);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether single sign on is enabled.
        /// </summary>
        public virtual bool SsoEnabled
        {
            get => _ssoEnabled;
            set => _ssoEnabled = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether supports planning.
        /// </summary>
        /// <remarks>
        /// Deprecated because no longer attached to BOE systems. Use this BOE properties only if present.
        /// </remarks>
        public bool SupportsPlanning
        {
            get => _supportsPlanning;
            set => _supportsPlanning = value;
        }

        public bool IsBoeDataSource
        {
            get => _isBoeDataSource;
            set => _isBoeDataSource = value;
        }

        public bool IsLaunchedFromFile
        {
            get => _isLaunchedFromFile;
            set => _isLaunchedFromFile = value;
        }

        public string ReentranceTicket
        {
            get => _reentranceTicket;
            set => _reentranceTicket = value;
        }


        public bool IsReadOnly
        {
            get => _isReadOnly;
            set => _isReadOnly = value;
        }

        /// <summary>
        /// Gets the system info which was the base for this system info
        /// </summary>
        [XmlIgnore]
        public ISystemInfo Source
        { 
            get => _source;
            private set
            {
                // Source can be set only once. Later assignments, including one from a second
                // CopyFrom or Clone, are ignored and the first origin is kept.
                if (value == null || ReferenceEquals(_source, value) || _source != null)
                {
                    return;
                }

                _source = value;
            }
        }

        /// <summary>
        /// Gets or sets the system info which was the base for this transported system info
        /// </summary>
        [XmlIgnore]
        public ISystemInfo TransportationSource
        {
            get => _transportationSource;
            set => _transportationSource = value;
        }

        /// <summary>
        /// Returns true if this system info is the result of a document transportation protocol (deep link).
        /// </summary>
        [XmlIgnore]
        public bool IsTransported => TransportationSource != null;

        /// <summary>
        /// Indicates whether HTTPS should be used.
        /// </summary>
        /// <remarks>
        /// This is similar to SSL because this indicates that the connection is done via HTTPS and SSL is lowlevel SSL.
        /// </remarks>
        protected bool ConnectionSecurityState
        {
            get => _connectionSecurityState; 
            set => _connectionSecurityState = value;
        }

        public void SetSerializedConnectionSecurityState(bool isSecure)
        {
            ConnectionSecurityState = isSecure;
        }

        /// <summary>
        /// Retrieves an Id that is unique for current runtime and system. The SystemInfoProvider needs to be set.
        /// </summary>
        /// <returns>The id that needs to be used to register systeminfo in providers.</returns>
        public string GetAlias(string contextId)
        {
            if (string.IsNullOrWhiteSpace(contextId))
            {
                // The context must be non-blank so the alias always ends in "_<context>", which
                // SplitSystemAlias relies on.
                throw new ArgumentException(nameof(contextId));
            }
            return $"{RuntimeId}_{contextId}";
        }

        public override bool Equals(object obj)
        {
            var sysInfo = obj as CoSystemInfo;
            if (sysInfo == null)
            {
                return false;
            }

            // An instance without a runtime id never equals anything, not even itself.
            if (RuntimeId == null)
            {
                return false;
            }

            if (!RuntimeId.Equals(sysInfo.RuntimeId))
            {
                return false;
            }

            // Name and type are checked only when RuntimeId is just the SystemId. A null
            // SystemName on either side is treated as a match.
            if (RuntimeId == SystemId)
            {
                if (SystemName != null && sysInfo.SystemName != null && !(SystemName.Equals(sysInfo.SystemName)))
                {
                    return false;
                }

                if (!SystemType.Equals(sysInfo.SystemType))
                {
                    return false;
                }
            }

            return Equals(SystemId, sysInfo.SystemId);
        }

        /// <summary>
        /// Only RuntimeId is hashed, and it takes part in every Equals check, so equal instances
        /// always hash the same.
        /// </summary>
        public override int GetHashCode()
        {
            return RuntimeId != null ? RuntimeId.GetHashCode() : 0;
        }

        /// <summary>
        /// Clone CoSystemInfo
        /// </summary>
        /// <remarks>
        /// Mixed types warning: Suppressed to avoid additional interface.
        /// </remarks>
        [SuppressMessage("Microsoft.Usage", "CA2301:EmbeddableTypesInContainersRule", MessageId = "System.Xml.Serialization.XmlIncludeAttribute", Justification = "Mixed type warning suppressed for IS KTD CloneCoSystemInfo.")]
        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes", Justification = "Don't mess with the usage classes.")]
        public virtual object Clone()
        {
            // This is a deep copy through binary serialization. Fields marked NonSerialized
            // (_reentranceTicket, _source) do not survive, so Source is set afterwards. Every
            // field of every subclass must be serializable.
            using (var memoryStream = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(memoryStream, this);
                memoryStream.Position = 0;
                var cloned = (CoSystemInfo)formatter.Deserialize(memoryStream);
                //make sure source is set.
                cloned.Source = this;
                return cloned;
            }
        }

        public virtual void CopyFrom(ISystemInfo source, bool overwrite = false, bool? copyNullOrEmptyValue = null)
        {
            if (ReferenceEquals(this, source))
            {
                return;
            }

            var sourceCoSystemInfo = source as CoSystemInfo;
            if (sourceCoSystemInfo == null)
            {
                return;
            }

            // A local origin (not from a file, no BOE CUID) always takes the source's values, even
            // over its own non-empty ones.
            var forceOverwrite = overwrite || IsLocalOrigin();
            // When the caller does not decide, nulls and empties are copied only for sources that
            // OssHelper reports as OSS systems.
            var copyNulls = copyNullOrEmptyValue ?? OssHelper.IsOssSystem(source);

            CopyIfNotEmpty(source.SystemId, ref _systemId, forceOverwrite, copyNulls);
            CopyIfNotEmpty(source.SystemName, ref _systemName, forceOverwrite, copyNulls);
            CopyIfNotEmpty(source.SystemDescription, ref _systemDescription, forceOverwrite, copyNulls);
            CopyIfNotEmpty(sourceCoSystemInfo.ReentranceTicket, ref _reentranceTicket, forceOverwrite, copyNulls);
            CopyIfNotEmpty(sourceCoSystemInfo.ConnectionSecurityState, ref _connectionSecurityState, forceOverwrite, copyNulls);
            CopyIfNotEmpty(source.BoeCuid, ref _boeCuid, forceOverwrite, copyNulls);
            CopyIfNotEmpty(source.BoeId, ref _boeId, forceOverwrite, copyNulls);
            CopyIfNotEmpty(source.IsBoeDataSource, ref _isBoeDataSource, forceOverwrite, copyNulls);
            CopyIfNotEmpty(source.IsLaunchedFromFile, ref _isLaunchedFromFile, forceOverwrite, copyNulls);
            CopyIfNotEmpty(source.SystemInfoProviderId, ref _systemInfoProviderId, forceOverwrite, copyNulls);
            CopyIfNotEmpty(source.SystemIdOnSystemInfoProvider, ref _systemIdOnSystemInfoProvider, forceOverwrite, copyNulls);
            CopyIfNotEmpty(source.SystemType, ref _systemType, forceOverwrite, copyNulls);
            CopyIfNotEmpty(source.SsoEnabled, ref _ssoEnabled, forceOverwrite, copyNulls);
            CopyIfNotEmpty(source.RuntimeId, ref _runtimeId, forceOverwrite, copyNulls);
            // The context is copied as a raw field, so SetContextId is bypassed. The provider is
            // not updated; the cached alias is cleared so it is rebuilt from the copied ids.
            CopyIfNotEmpty(source.ContextId, ref _contextId, forceOverwrite, copyNulls);
            _alias = null;
            // This records the origin only if none was recorded before.
            Source = source;
        }

        /// <summary>
        /// Log
        /// </summary>
        /// <param name="header">header</param>
        public virtual void Log(string header)
        {
            StringBuilder csBuilder = GetLogInfoBuilder(header);
            TraceLog.Debug(AoPluginLogCategory.Connection, csBuilder.ToString());
        }

        /// <summary>
        /// Split a SystemAlias to its parts: RuntimeId and ModelAppId
        /// </summary>
        /// <param name="alias"></param>
        /// <param name="systemRuntimeId"></param>
        /// <param name="modelAppId"></param>
        public static void SplitSystemAlias(string alias, out string systemRuntimeId, out string modelAppId)
        {
            // The last underscore is used, so runtime ids that contain underscores still split
            // correctly. For example "ABC_001_Default" gives "ABC_001" and "Default". An
            // underscore at position 0, or no underscore at all, returns null for both parts.
            int index = alias.LastIndexOf("_", StringComparison.Ordinal);
            if (index > 0)
            {
                modelAppId = alias.Substring(index + 1);
                systemRuntimeId = alias.Substring(0, index);
            }
            else
            {
                modelAppId = null;
                systemRuntimeId = null;
            }
        }

        public static bool EqualAlias(ISystemInfo firstSystemInfo, ISystemInfo secondSystemInfo)
        {
            // Two null infos do not count as equal here.
            return firstSystemInfo != null && secondSystemInfo != null &&
                   firstSystemInfo.Alias == secondSystemInfo.Alias;
        }

        public virtual void SerializeBase(XmlWriter writer)
        {
            CoUtils.WriteElementStringIfNotEmpty(writer, "SystemId", SystemId);
            CoUtils.WriteElementStringIfNotEmpty(writer, "SystemName", SystemName);
            CoUtils.WriteElementStringIfNotEmpty(writer, "SystemDescription", SystemDescription);
            CoUtils.WriteElementStringIfNotEmpty(writer, XmlSystemInfoProviderId, SystemInfoProviderId);
            CoUtils.WriteElementStringIfNotEmpty(writer, XmlSystemIdOnSystemInfoProvider, SystemIdOnSystemInfoProvider);

            writer.WriteElementString(XmlSystemType, SystemType.ToString());
            writer.WriteElementString("IsLocal", IsLocal.ToString());
            writer.WriteElementString("SsoEnabled", SsoEnabled.ToString());
            // Note that the "BoeID" element carries the CUID and "BoeID2" carries the numeric id.
            // DeserializeBaseMembers reads them back the same way.
            writer.WriteElementString("BoeID", BoeCuid);
            writer.WriteElementString("BoeID2", BoeId.ToString());
            writer.WriteElementString("IsBoeDataSource", IsBoeDataSource.ToString());
        }

        public virtual void Serialize(XmlWriter writer)
        {
            writer.WriteStartElement(XmlSystemInfo);
            SerializeBase(writer);
            writer.WriteEndElement();
        }

        public virtual bool Deserialize(XmlNode systemInfoNode)
        {
            return DeserializeBaseMembers(systemInfoNode);
        }

        /// <summary>
        /// Deserializes standard members by a given xml node
        /// </summary>
        /// <param name="systemInfoNode">xml node</param>
        /// <returns>true on success, false otherwise</returns>
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1502:AvoidExcessiveComplexity",
            Justification = "This class isn't really complex. It contains many similar properties with minimal logic.")]
        protected bool DeserializeBaseMembers(XmlNode systemInfoNode)
        {
            // now retrieve all values from xml
            // "SystemId" is complementary to "SystemName", may not an exist, but exactly one of them must exist
            var systemId = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, "SystemId");
            var systemName = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, "SystemName");
            var systemInfoProviderId = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, XmlSystemInfoProviderId);
            var systemIdOnSystemInfoProvider = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, XmlSystemIdOnSystemInfoProvider);
            // At least one of SystemId and SystemName must be present. The missing one is filled
            // from the other.
            if (string.IsNullOrEmpty(systemId) && string.IsNullOrEmpty(systemName))
            {
                CoLogger.Write("Neither SystemId nor SystemName are contained in workbook XML",
                    CoLogger.Severity.Error);
                return false;
            }
            else if (string.IsNullOrEmpty(systemName))
            {
                SystemName = systemId;
                CoLogger.Write("SystemName not contained in workbook XML. Using SystemId as SystemName",
                    CoLogger.Severity.Warning);
            }
            else
            {
                SystemName = systemName;
            }
            if (string.IsNullOrEmpty(systemId))
            {
                SystemId = systemName;
                CoLogger.Write("SystemId not contained in workbook XML. Using SystemName as SystemId",
                    CoLogger.Severity.Warning);
            }
            else
            {
                SystemId = systemId;
            }
            if (!string.IsNullOrEmpty(systemInfoProviderId))
            {
                SystemInfoProviderId = systemInfoProviderId;
            }
            if (!string.IsNullOrEmpty(systemIdOnSystemInfoProvider))
            {
                SystemIdOnSystemInfoProvider = systemIdOnSystemInfoProvider;
            }
            // These fields are overwritten even when the element is missing, unlike the provider
            // ids above which keep their current value.
            _systemDescription = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, "SystemDescription");
            BoeCuid = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, "BoeID");
            var boeIdString = CoUtils.XMLSelectSingleNodeAndReturnInnerText(systemInfoNode, "BoeID2");
            if (boeIdString != null)
            {
                // Invalid text here throws a FormatException instead of returning false.
                _boeId = Convert.ToInt32(boeIdString);
            }

            var boeDataSourceNode = CoUtils.GetNode("IsBoeDataSource", systemInfoNode);
            if (boeDataSourceNode != null)
            {
                IsBoeDataSource = Convert.ToBoolean(CoUtils.GetNodeValueAsString(boeDataSourceNode));
            }

            var ssoEnabledNode = CoUtils.GetNode("SsoEnabled", systemInfoNode);
            if (ssoEnabledNode != null)
            {
                SsoEnabled = Convert.ToBoolean(CoUtils.GetNodeValueAsString(ssoEnabledNode));
            }

            return true;
        }

        /// <summary>
        /// Creates an instance with the SYSTEM INFO TYPE found in the given xml node.
        /// </summary>
        /// <param name="systemInfoNode">xml node.</param>
        /// <returns>The created system info.</returns>
        public static ISystemInfo CreateFromXml(XmlNode systemInfoNode)
        {
            // Without a SystemType element nothing is created and null is returned, just as when
            // Deserialize fails.
            if (CoUtils.XMLSelectSingleNode(systemInfoNode, XmlSystemType)?.InnerText == null)
            {
                return null;
            }

            var systemTypeString = string.Empty;
            try
            {
                systemTypeString = CoUtils.XMLSelectSingleNode(systemInfoNode, XmlSystemType).InnerText;
                var sysInfo = SystemInfoCreator.GetSystemInfoByType(systemTypeString);
                var result = sysInfo.Deserialize(systemInfoNode);
                if (result)
                {
                    return sysInfo;
                }
            }
            catch (ArgumentException)
            {
                // An unknown type is logged and then rethrown, so callers still see the
                // ArgumentException.
                CoLogger.Write($"Unknown SystemType found: {systemTypeString}", CoLogger.Severity.Error);
                throw;
            }

            //the same as if result==false
            return null;
        }

        /// <summary>
        /// Tries to find a suitable display name according to the given raw data.
        /// </summary>
        /// <returns>The found display name or the SystemId, if no description or name have been found.</returns>
        /// <remarks>
        /// Avoid returning null values to avoid null-check in client.
        /// Avoid returning empty strings because it won't be visible for the user.
        /// </remarks>
        protected virtual string GetDisplayName()
        {
            if (!string.IsNullOrWhiteSpace(SystemDescription))
            {
                return SystemDescription;
            }

            if (!string.IsNullOrWhiteSpace(SystemName))
            {
                return SystemName;
            }

            if (string.IsNullOrWhiteSpace(SystemId))
            {
                return string.Empty;
            }

            return SystemId;
        }

        protected virtual void SetRuntimeId(string runtimeId)
        {
            // An unchanged value leaves the cached alias alone.
            if (string.Equals(runtimeId, _runtimeId))
            {
                return;
            }

            _runtimeId = runtimeId;
            _alias = null;
        }

        protected virtual void SetContextId(string contextId)
        {
            // The provider is always updated, even when the context here is unchanged, so the two
            // stay in sync.
            if (SystemInfoProvider != null)
            {
                SystemInfoProvider.ContextId = contextId;
            }

            if (string.Equals(contextId, _contextId))
            {
                return;
            }

            _contextId = contextId;
            _alias = null;
        }

        protected StringBuilder GetLogInfoBuilder(string header)
        {
            StringBuilder csBuilder = new StringBuilder();
            csBuilder.AppendLineIfNotEmpty(header + "\r\n");
            csBuilder.AppendLineIf(string.Format("\t{0,-22}: {1}", "SystemId", SystemId), !string.IsNullOrEmpty(SystemId));
            csBuilder.AppendLineIf(string.Format("\t{0,-22}: {1}", "SystemName", SystemName), !string.IsNullOrEmpty(SystemName));
            csBuilder.AppendLineIf(string.Format("\t{0,-22}: {1}", "SystemDescription", SystemDescription), !string.IsNullOrEmpty(SystemDescription));
            csBuilder.AppendLine(string.Format("\t{0,-22}: {1}", XmlSystemType, SystemType));
            csBuilder.AppendLine(string.Format("\t{0,-22}: {1}", "IsLocal", IsLocal));
            csBuilder.AppendLine(string.Format("\t{0,-22}: {1}", "IsLaunchedFromFile", IsLaunchedFromFile));
            csBuilder.AppendLine(string.Format("\t{0,-22}: {1}", "IsBoeDataSource", IsBoeDataSource));
            csBuilder.AppendLine(string.Format("\t{0,-22}: {1}", "SsoEnabled", SsoEnabled));
            csBuilder.AppendLine(string.Format("\t{0,-22}: {1}", "BoeId", BoeId));
            csBuilder.AppendLine(string.Format("\t{0,-22}: {1}", "BoeCuid", string.IsNullOrWhiteSpace(BoeCuid )? "<none>" : BoeCuid));
            csBuilder.AppendLineIf(string.Format("\t{0,-22}: {1}", "SysIdOnProvider", SystemIdOnSystemInfoProvider), !string.IsNullOrEmpty(SystemIdOnSystemInfoProvider));
            return csBuilder;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected void CopyIfNotEmpty<T>(T source, ref T destination, bool forceOverwrite = true,
            bool copyNullOrEmptyValues = false)
        {
            // Unless empties are copied, a null or whitespace source never replaces anything.
            // Value-type sources are never null, so a false or zero still gets through this check.
            if (!copyNullOrEmptyValues && (source == null || source is string && string.IsNullOrWhiteSpace((string) (object) source)))
            {
                return;
            }

            // Without forcing, only a destination that is default (null, 0 or false) or a blank
            // string is filled. For example a BoeId of 0 takes 5, but 3 stays 3.
            if (!forceOverwrite && !copyNullOrEmptyValues &&
                (!(destination is string) || !string.IsNullOrWhiteSpace((string)(object)destination)) &&
                 !Equals(destination, default(T)))
            {
                return;
            }
            destination = source;
        }

        /// <summary>
        /// Returns whether this instance is the only owner of this instance.
        /// </summary>
        public virtual bool IsLocalOrigin()
        {
            // Local means not opened from a file and with no BOE CUID.
            return !IsLaunchedFromFile && IsLocal;
        }
    }
}
