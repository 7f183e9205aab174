/*
 * Finds the folders WebView2 uses: a per-user data folder under the temp directory, which is
 * created on demand and can be wiped first, and a runtime folder looked up under roaming and then
 * local application data. Failures are logged and turned into a fallback value instead of an
 * exception.
 */
using System;
using System.IO;
using System.Linq;
using DrameVel.Cof.FrameworkExt.Utils;
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.ConnectionService.Utils
{
    internal static class WebViewHelper
    {
        /// <summary>
        /// Returns the WebView2 user folder
        /// </summary>
        /// <returns></returns>
        public static string GetWebViewUserFolder(bool forceRecreateDir = false)
        {
            try
            {
                // %temp% expands to the current user's temp path, and the same fixed subpath
                // beneath it is built on every call.
                string userFolder = Path.Combine(Environment.ExpandEnvironmentVariables("%temp%"), "SAP", "WebView2");

                // Waits for the asynchronous delete so that the existence check below runs after
                // it and recreates the folder if it was removed.
                if(forceRecreateDir)
                    FileUtils.TryDeleteFolderAsync(userFolder, true).Wait();

                if(!Directory.Exists(userFolder))
                {
                    Directory.CreateDirectory(userFolder);
                }

                return userFolder;
            }
            catch(Exception ex)
            {
                TraceLog.Warn($"Error while getting WebView user folder: {ex}");
                // Any failure, including the delete or the directory creation, falls back to the
                // system temp path, so callers get a path rather than an exception.
                return Path.GetTempPath();
            }
        }

        /// <summary>
        /// Returns the installation location of the WebView2 runtime in the user profile
        /// </summary>
        /// <returns></returns>
        public static string GetWebViewRuntimeFolder()
        {
            try
            {
                // Roaming app data is checked before local; the first candidate holding both
                // runtime files wins, and null is returned when neither does or when an exception
                // occurs.
                foreach(string appDataFolder in new[] { Environment.ExpandEnvironmentVariables("%appdata%"), Environment.ExpandEnvironmentVariables("%localappdata%") })
                {
                    string msRuntimeFolder = Path.Combine(appDataFolder, "SAP", "WebView2", "Runtime");

                    if(HasRuntimeLibraries(msRuntimeFolder))
                    {
                        // use the first folder found
                        return msRuntimeFolder;
                    }
                }
            }
            catch(Exception ex)
            {
                TraceLog.Error($"Error while getting WebView2 runtime folder: {ex}");
            }

            return null;
        }

        private static bool HasRuntimeLibraries(string folder)
        {
            string[] lookupFiles = { "msedgewebview2.exe", "msedge.dll" };
            try
            {
                var dirInfo = new DirectoryInfo(folder);
                // Both names must match a file directly in the folder, since subfolders are not
                // searched; any IO or access error counts as missing.
                return dirInfo.Exists && lookupFiles.All(f => dirInfo.GetFiles(f).Any());
            }
            catch(Exception)
            {
                return false;
            }
        }
    }
}
