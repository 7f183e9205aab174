/*
 * Pairs a supported InA authentication type with the display name shown in the UI. ToString
 * returns only that display name, so lists display it directly. The static parser accepts names in
 * any letter case. Unparsable input logs a warning and returns Automatic.
 */
using dramevel.ip.bi.pioneer.common.Logging;
using System;

namespace dramevel.ip.bi.pioneer.common.connectivity.sytemInfos
{
    /// <summary>
    /// Container for SupportedInaAuthTypes and their dispaly names for UI usage.
    /// </summary>
    public class InaAuthenticationType
    {
        public InaAuthenticationType(SupportedInaAuthTypes authenticationTypeId, string authenticationTypeDisplayName)
        {
            AuthenticationTypeId          = authenticationTypeId;
            AuthenticationTypeDisplayName = authenticationTypeDisplayName;
        }

        public SupportedInaAuthTypes AuthenticationTypeId { get; }

        public string AuthenticationTypeDisplayName { get; }

        public static SupportedInaAuthTypes GetInaAuthenticationTypeFromString(string inaAuthTypeString)
        {
            SupportedInaAuthTypes inaAuthType;
            // Null or unknown text fails, but a numeric string such as "7" parses even when no
            // member has that value.
            var valid = Enum.TryParse(inaAuthTypeString, true, out inaAuthType);
            if (!valid)
            {
                CoLogger.Write("Failed to parse SupportedInaAuthType string '" + inaAuthTypeString + "'. Fallback: Automatic.", CoLogger.Severity.Warning, AoPluginLogCategory.Connection);
                return SupportedInaAuthTypes.Automatic;
            }
            return inaAuthType;
        }

        public override string ToString()
        {
            return AuthenticationTypeDisplayName;
        }
    }
}
