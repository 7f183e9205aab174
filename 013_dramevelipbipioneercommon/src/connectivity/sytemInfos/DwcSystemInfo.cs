/*
 * Cloud system info of type DWC, with automatic authentication and the default logon type.
 * Equality requires the exact same runtime type and then defers to CloudSystemInfo.Equals.
 */
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using System;
using System.Diagnostics;
using System.Security;

namespace dramevel.ip.bi.pioneer.common.connectivity.sytemInfos
{
    [Serializable]
    [DebuggerDisplay("{" + nameof(SystemDescription) + "}" + " [{" + nameof(LogonUrl) + "}]")]
    [SecurityCritical]
    public class DwcSystemInfo : CloudSystemInfo, IDwcSystemInfo
    {
        public DwcSystemInfo(bool isLocal = true) : this(null, isLocal)
        {
        }

        public DwcSystemInfo(string url, bool isLocal = true) : base(url, isLocal)
        {
            _authenticationType = SupportedInaAuthTypes.Automatic;
            _systemType = SystemType.DWC;
            LogonType = CloudLogonTypes.Default;
        }

        public override bool Equals(object obj)
        {
            // The exact type check makes subclass instances unequal to this one.
            if (obj == null || obj.GetType() != GetType())
            {
                return false;
            }

            return ReferenceEquals(this, obj) || Equals((CloudSystemInfo)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // The URL is lower-cased to match the case-insensitive comparison, and, unlike the
                // base, no base hash is mixed in.
                var hashCode = (LogonUrl?.ToLower().GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ (SystemDescription != null ? SystemDescription.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Tenant != null ? Tenant.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
