using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.Interfaces;

namespace dramevel.ip.bi.pioneer.common.connectivity.sytemInfos
{
    /// <summary>
    /// Represents a backend BW connection, which depends in connection settings/server address from another HTTP endpoint.
    /// Currently, the only supported connection mode using thats model is BOE token.
    /// The connection settings/server address are determined with an InA request and then a BW RFC connection will be made and all future calls
    /// will be made from over the BW RFC connection.
    /// </summary>
    /// <example>
    /// - Add-In is deployed on AnalyticsCloud but is used to connect to an BW backend server
    /// - Add-In is deployed on BusinessObjects Server (BOE) but is used to connect to a BW backend server
    /// </example>
    /// <seealso cref="CoBwRfcSystemInfo" />
    [Serializable]
    public class HttpToBwRfcSystemInfo : CoBwRfcSystemInfo
    {
        /// <summary>
        /// Most identity properties forward to this InA descriptor, so it must be set before they
        /// are read.
        /// </summary>
        private CoBwInaSystemInfo _bwInaSystemInfo;

        public HttpToBwRfcSystemInfo()
        {
        }

        public HttpToBwRfcSystemInfo(CoBwInaSystemInfo bwInaSystemInfo) : this()
        {
            Initialize(bwInaSystemInfo);
        }

        public HttpToBwRfcSystemInfo(CoBwInaSystemInfo bwInaSystemInfo, bool isLaunchedWithSnc) : base(isLaunchedWithSnc, (string)null)
        {
            Initialize(bwInaSystemInfo);
        }

        private void Initialize(CoBwInaSystemInfo bwInaSystemInfo)
        {
            // Need to set the context here to prevent recursion exception
            base.ContextId  = bwInaSystemInfo?.ContextId ?? DefaultContext;
            // A null argument throws here, after the context has been set to DefaultContext.
            BwInaSystemInfo = bwInaSystemInfo ?? throw new ArgumentNullException(nameof(bwInaSystemInfo));
        }

        public override string ContextId
        {
            get { return base.ContextId; }
            set
            {
                // Null or empty values are ignored, so the context can never be cleared through
                // this setter.
                if (string.Equals(ContextId, value) || string.IsNullOrEmpty(value))
                {
                    return;
                }

                base.ContextId = value;
                if (BwInaSystemInfo != null)
                {
                    BwInaSystemInfo.ContextId = value;
                }
            }
        }

        public override bool IsLocal
        {
            get
            {
                // Counts as local only when the base is local and the InA descriptor has no
                // provider, neither as an object nor as an id.
                var isLocalSysInfoProvider = SystemInfoProvider == null && string.IsNullOrWhiteSpace(SystemInfoProviderId);
                return base.IsLocal && isLocalSysInfoProvider;
            }
        }

        public CoBwInaSystemInfo BwInaSystemInfo
        {
            get { return _bwInaSystemInfo; }
            private set
            {
                // The same instance is not synced again; a new one receives this object's
                // RuntimeId and ContextId.
                if (ReferenceEquals(_bwInaSystemInfo, value))
                {
                    return;
                }

                _bwInaSystemInfo = value;
                if (_bwInaSystemInfo != null)
                {
                    // RuntimeId reads from the descriptor being assigned, so this copies the new
                    // descriptor's id back onto itself.
                    _bwInaSystemInfo.RuntimeId = RuntimeId;
                    BwInaSystemInfo.ContextId  = ContextId;
                }
            }
        }

        public override string SystemName
        {
            get { return BwInaSystemInfo.SystemName; }
        }

        public override string SystemDescription
        {
            get { return BwInaSystemInfo.SystemDescription; }
        }

        public override string RuntimeId
        {
            get { return BwInaSystemInfo.RuntimeId; }
            set
            {
                if (string.Equals(value, BwInaSystemInfo.RuntimeId))
                {
                    return;
                }

                BwInaSystemInfo.RuntimeId = value;
                // The cached alias is reset so it is rebuilt from the new runtime id.
                _alias                    = null;
            }
        }

        public override string SystemInfoProviderId
        {
            get { return BwInaSystemInfo?.SystemInfoProviderId; }
        }

        public override ISystemInfo SystemInfoProvider
        {
            get { return BwInaSystemInfo?.SystemInfoProvider; }
        }

        public override string SystemIdOnSystemInfoProvider
        {
            get { return BwInaSystemInfo?.SystemIdOnSystemInfoProvider; }
        }

        public override string SystemId
        {
            get { return BwInaSystemInfo?.SystemId; }
        }

        public void CopyFrom(IBwRfcSystemInfo bwSysInfo)
        {
            // Copies by serializing the source to XML and deserializing it into this instance,
            // instead of copying property by property.
            var xmLtmp = new StringBuilder();
            using (var writer = XmlWriter.Create(xmLtmp))
            {
                bwSysInfo.Serialize(writer);
            }

            var xDoc = new XmlDocument();
            using (var reader = FortifiedXmlReaderFactory.Create(new StringReader(xmLtmp.ToString())))
            {
                xDoc.Load(reader);
            }

            // XmlDocument.LastChild is the root element that was written; XmlWriter adds the
            // declaration as a first child.
            base.Deserialize(xDoc.LastChild);
            // We do not want to change/overwrite C4HANA backend's 'secret' system ID
            // so we put the ID from XML file into special field defined for that reason
            BwInaSystemInfo.SystemId = bwSysInfo.SystemId;
        }

        public override object Clone()
        {
            var clone = base.Clone() as HttpToBwRfcSystemInfo;
            if (clone == null)
            {
                throw new InvalidOperationException("Could not clone HttpToBwRfcSystemInfo");
            }

            // The InA descriptor is cloned deeply so the two clones do not share runtime ids or
            // contexts.
            clone.BwInaSystemInfo = BwInaSystemInfo?.Clone() as CoBwInaSystemInfo;
            return clone;
        }
    }
}
