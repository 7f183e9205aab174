/*
 * Represents a cloud HTTP system bound to one live connection ID. It looks up the matching remote
 * system in the inherited RemoteSystems list.
 */
using System;
using System.Linq;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.common.connectivity.sytemInfos
{
    [Serializable]
    public class SacLiveConnectionSystemInfo : CoBocHttpSystemInfo
    {
        public SacLiveConnectionSystemInfo(string liveConnection) : base()
        {
            if (string.IsNullOrEmpty(liveConnection))
            {
                // An empty ID is only logged, never rejected.
                CoLogger.Write("SacLiveConnectionSystemInfo Constructor: Live connection id is null or empty.", CoLogger.Severity.Verbose);
            }
            LiveConnectionId = liveConnection;
        }

        public string LiveConnectionId { get; }

        public ISystemInfo GetRemoteSystemInfo()
        {
            // Compares case-insensitively; the first match wins. A null list, null entries or no
            // match give null.
            return RemoteSystems?.FirstOrDefault(s => string.Equals(s?.SystemIdOnSystemInfoProvider, LiveConnectionId, StringComparison.OrdinalIgnoreCase));
        }
    }
}
