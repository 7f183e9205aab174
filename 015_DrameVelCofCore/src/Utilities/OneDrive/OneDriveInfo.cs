/*
 * Holds one OneDrive account's remote root, local folder, user and business flag. It tests whether
 * a URI lies under that remote root, parsing the root into a Uri only on first use and then
 * caching it.
 */
using DrameVel.Cof.Core.Interfaces;
using System;

namespace DrameVel.Cof.Core.Utilities.OneDrive
{
    internal struct OneDriveInfo : IRemoteStorageInfo
    {
        /// <summary>
        /// Cached parse of RemotePath, null until GetRemotePathUri first needs it. Because this is
        /// a struct, the cache is filled only in the copy the call runs on.
        /// </summary>
        private Uri _remotePath;

        public OneDriveInfo(string remotePath, string localPath, string user, bool isBusinessVersion = false)
        {
            RemotePath = remotePath;
            LocalPath = localPath;
            User = user;
            IsBusinessVersion = isBusinessVersion;
            _remotePath = null;
        }

        public string RemotePath { get; }
        public string LocalPath { get; }
        public string User { get; }
        public bool IsBusinessVersion { get; }

        public bool IsMatchingPath(Uri remotePath)
        {
            if (remotePath == null)
            {
                return false;
            }

            return GetRemotePathUri()?.IsBaseOf(remotePath) ?? false;
        }

        public override string ToString()
        {
            return string.Format("{{OneDrive User: {0}, IsBusiness: {1}, Local: {2}, Remote: {3}}}", User, IsBusinessVersion, LocalPath, RemotePath);
        }

        private Uri GetRemotePathUri()
        {
            if (string.IsNullOrWhiteSpace(RemotePath))
            {
                return null;
            }

            return _remotePath  ?? (_remotePath = new Uri(RemotePath));
        }
    }
}
