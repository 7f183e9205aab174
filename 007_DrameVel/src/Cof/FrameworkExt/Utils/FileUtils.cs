using System;
using System.IO;
using System.Threading.Tasks;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.FrameworkExt.Utils
{
    public static class FileUtils
    {
        public static DirectoryInfo CreateAoSupportDirectoryInTempFolder(string folderSuffix = null)
        {
            string tempFolder = Path.GetTempPath();
            // The hour uses "hh", which is 12-hour without AM/PM, so 3 AM and 3 PM give the same
            // folder name and the numeric suffix then separates them.
            string newFolder = $"{DateTime.Now:yyyy_MM_dd-hh_mm_ss}";
            if (!string.IsNullOrWhiteSpace(folderSuffix))
            {
                newFolder += $"_{folderSuffix}";
            }

            // For example, with suffix "log", the path is %TEMP%\AO\2024_01_05-03_04_05_log.
            return CreateDirectoryWithNumberSuffix(Path.Combine(tempFolder, "AO", newFolder));
        }

        /// <summary>
        /// If a Directory with the specified Path already exists, add a number suffix e.g. "_2" and continue until no directory exists
        /// </summary>
        /// <param name="directoryPath"></param>
        /// <returns></returns>
        public static DirectoryInfo CreateDirectoryWithNumberSuffix(string directoryPath)
        {
            var directoryPathWithNumber = directoryPath;
            var index = 2;

            // If the base path exists, "_2" is tried, then "_3", and so on; the check and the
            // create are separate steps, so another process can still take the name in between.
            while (Directory.Exists(directoryPathWithNumber))
            {
                directoryPathWithNumber = $"{directoryPath}_{index}";
                index++;
            }

            return Directory.CreateDirectory(directoryPathWithNumber);
        }

        /// <summary>
        /// Tries to remove a file. All exceptions are catched.
        /// </summary>
        /// <param name="filePath">The path to the file.</param>
        /// <param name="maxTries">Maximum number of tries</param>
        public static Task<bool> TryDeleteFile(string filePath, int maxTries = 3)
        {
            // Runs on a thread-pool thread because each failed try sleeps for one second.
            return Task.Run(() =>
            {
                // A missing file counts as success. maxTries of zero or less makes no attempt and
                // returns false.
                while (maxTries-- > 0)
                {
                    try
                    {
                        if (!File.Exists(filePath))
                        {
                            TraceLog.Verbose(FrameworkLogCategory.Default, $"File does not exist: {filePath}");
                            return true;
                        }

                        File.Delete(filePath);
                        TraceLog.Verbose(FrameworkLogCategory.Default, $"Deleted file: {filePath}");
                        return true;
                    }
                    catch (Exception e)
                    {
                        TraceLog.Warn(FrameworkLogCategory.Default, $"Try delete (remaining {maxTries}) error: {e.Message}");
                        System.Threading.Thread.Sleep(1000);
                    }
                }

                return false;
            });
        }

        /// <summary>
        /// Tries to remove a file. All exceptions are catched.
        /// </summary>
        /// <param name="folder">Folder</param>
        /// <param name="file">Filename</param>
        /// <param name="maxTries">Maximum number of tries</param>
        public static Task<bool> TryDeleteFile(string folder, string file, int maxTries = 3)
        {
            return TryDeleteFile(Path.Combine(folder, file), maxTries);
        }
        
        /// <summary>
        /// Tries to remove a folder with all files and subfolders inside. All exceptions are catched.
        /// </summary>
        /// <param name="folder">Folder</param>
        /// <param name="recursive">Recurisive deletes folders and subfolders, if False only the folder is deleted.</param>
        public static Task<bool> TryDeleteFolderAsync(string folder, bool recursive = true)
        {
            return Task.Run(() =>
            {
                var maxTries = 3;
                // Pre-decrement means the default of 3 allows only two delete attempts.
                while ((maxTries -= 1) > 0 && Directory.Exists(folder))
                {
                    try
                    {
                        Directory.Delete(folder, recursive);
                    }
                    catch (Exception)
                    {
                        System.Threading.Thread.Sleep(1000); // Sleep 1.0s if throws and try again.
                    }
                }

                // The result is taken from whether the folder still exists, not from whether an
                // exception was thrown.
                return !Directory.Exists(folder);
            });
        }
        
    }
}
