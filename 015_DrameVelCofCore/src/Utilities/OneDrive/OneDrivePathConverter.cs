/*
 * Maps a workbook or document path to a local file path. Plain local paths pass through unchanged,
 * and web paths under a known OneDrive root are rewritten to the matching folder below that
 * account's local folder. Roots come from StorageInfoProvider, which defaults to the
 * registry-based provider and can be replaced inside the assembly through SetStorageInfoProvider.
 * Any exception is logged and reported as false.
 */
using System;
using DrameVel.Cof.Core.Interfaces;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Logging;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;

namespace DrameVel.Cof.Core.Utilities.OneDrive
{
    public static class OneDrivePathConverter
    {
        /// <summary>
        /// Accepts only drive-letter paths such as C:\dir\file. UNC paths and relative paths do not
        /// match.
        /// </summary>
        private static readonly Regex PathRegex = new Regex("^([a-z]|[A-Z])\\:\\\\.*", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        internal static IRemoteStorageInfoProvider StorageInfoProvider = new OneDriveInfoProvider();

        [SuppressMessage("ReSharper", "StringLiteralTypo")]
        [SuppressMessage("ReSharper", "InlineOutVariableDeclaration")]
        public static bool TryGetLocalPath(string remotePath, out string localPath, bool checkFileExistence = true)
        {
            localPath = string.Empty;
            if (string.IsNullOrWhiteSpace(remotePath))
            {
                return false;
            }

            try
            {
                if (!remotePath.TryGetWebUrl(out var remoteUri))
                {
                    // The drive-letter test and the existence check use the expanded path, but
                    // localPath receives the input as given. So "%USERPROFILE%\a.xlsx" is returned
                    // with the variable still in it.
                    var expandedPath = Environment.ExpandEnvironmentVariables(remotePath);
                    var valid = (remoteUri?.IsFile ?? false) || IsValidLocalFilePath(expandedPath);
                    if (valid)
                    {
                        localPath = remotePath;
                    }

                    return valid && (!checkFileExistence || File.Exists(expandedPath));
                }

                var info = StorageInfoProvider.StorageInfos.FirstOrDefault(s => s.IsMatchingPath(remoteUri));
                if (info == null)
                {
                    return false;
                }

                var uri = Uri.UnescapeDataString(Regex.Replace(remoteUri.AbsoluteUri, info.RemotePath, string.Empty, RegexOptions.IgnoreCase));
                localPath = uri.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Aggregate(info.LocalPath, Path.Combine);
                // && binds tighter than ||, so this is (valid && !checkFileExistence) ||
                // File.Exists. With checkFileExistence true, only the file's existence decides the
                // result.
                return IsValidLocalFilePath(localPath) && !checkFileExistence || File.Exists(localPath);
            }
            catch (Exception ex)
            {
                TraceLog.Error(FrameworkLogCategory.Default, $"Failed to get local path form remote path '{remotePath}'. {ex}");
                return false;
            }
        }

        /// <summary>
        /// Extension for ICofWorkbook. A null workbook, null inner workbook or blank FullName gives
        /// false, with localPath left empty.
        /// </summary>
        public static bool TryGetLocalPath(this ICofWorkbook workbook, out string localPath, bool checkFileExistence = true)
        {
            localPath = string.Empty;
            var path = workbook?.Workbook?.FullName;
            return !string.IsNullOrWhiteSpace(path) && TryGetLocalPath(path, out localPath, checkFileExistence);
        }

        private static bool IsValidLocalFilePath(this string path)
        {
            return PathRegex.IsMatch(path);
        }

        /// <summary>
        /// A null provider is rejected, so StorageInfoProvider stays non-null after this call.
        /// </summary>
        internal static void SetStorageInfoProvider(IRemoteStorageInfoProvider storageInfoProvider)
        {
            StorageInfoProvider = storageInfoProvider ?? throw new System.ArgumentNullException(nameof(storageInfoProvider));
        }
    }
}
