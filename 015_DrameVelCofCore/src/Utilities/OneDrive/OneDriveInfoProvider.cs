/*
 * Finds the current user's OneDrive accounts in the registry and turns each usable one into a
 * OneDriveInfo. StorageInfos enumerates them on first access and keeps the list for the provider's
 * lifetime, so accounts added later are not picked up. An account is skipped unless its FirstRun
 * value is positive, its UserFolder exists on disk, and a non-blank remote root can be built for
 * it.
 */
using DrameVel.Cof.Core.Interfaces;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace DrameVel.Cof.Core.Utilities.OneDrive
{
    public class OneDriveInfoProvider : IRemoteStorageInfoProvider
    {
        private IList<IRemoteStorageInfo> _driveInfos;

        public IEnumerable<IRemoteStorageInfo> StorageInfos => _driveInfos ?? (_driveInfos = GetOneDriveInstances().ToList());

        [MethodImpl(MethodImplOptions.Synchronized)]
        private static IEnumerable<IRemoteStorageInfo> GetOneDriveInstances()
        {
            using (var key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\OneDrive\Accounts"))
            {
                if (key == null)
                {
                    yield break;
                }

                foreach (var accountName in key.GetSubKeyNames())
                {
                    using (var accKey = key.OpenSubKey(accountName))
                    {
                        // Accounts whose FirstRun value is missing, zero or not numeric are
                        // treated as not set up and skipped.
                        if (accKey == null || !GetBoolValue(accKey, "FirstRun"))
                        {
                            continue;
                        }

                        var localPath = accKey.GetValue("UserFolder")?.ToString();
                        if (string.IsNullOrWhiteSpace(localPath) || !Directory.Exists(localPath))
                        {
                            continue;
                        }

                        var business = GetBoolValue(accKey, "Business");
                        var user = accKey.GetValue("UserEmail")?.ToString();
                        var remotePath = business
                            ? accKey.GetValue("ServiceEndpointUri")?.ToString().Replace("/_api", "/Documents")
                            : $"https://d.docs.live.net/{accKey.GetValue("cid")}";
                        if (string.IsNullOrWhiteSpace(remotePath))
                        {
                            continue;
                        }

                        yield return new OneDriveInfo(remotePath, localPath, user, business);
                    }
                }
            }
        }

        /// <summary>
        /// A null key or missing value gives false. An integer (DWORD) value is true when greater
        /// than 0. Any other value is parsed from its text, so "1" is true while "0" and "yes" are
        /// false.
        /// </summary>
        private static bool GetBoolValue(RegistryKey key, string valueName)
        {
            var raw = key?.GetValue(valueName);
            if (raw == null)
            {
                return false;
            }

            switch (raw)
            {
                case int i:
                    return i > 0;
                default:
                    return int.TryParse(raw.ToString(), out var x) && x > 0;
            }
        }
    }
}
