/*
 * Declares how SAC system access is checked and stored. It has a date check that also returns a
 * nullable network time, Try-style reads of a system URL and a nullable token info for the system
 * and its licensing system, and a setter.
 */
using System;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Credentials.Sac;

// ReSharper disable once CheckNamespace

namespace dramevel.ip.bi.pioneer.common.Interfaces
{
    public interface ISacAccessValidator
    {
        bool IsWithinTokenLifetime(DateTime date, out DateTime? networkTime);
        bool TryGetSacSystemAccessInfo(out string systemUrl, out AccessTokenInfo? accessTokenInfo);
        void SetSacSystemAccessInfo(string systemUrl, AccessTokenInfo accessTokenInfo);
        DateTime? GetNetworkTime();
        bool TryGetSacLicensingSystemAccessInfo(out string systemUrl, out AccessTokenInfo? accessTokenInfo);
    }
}
