using System.IO;

namespace DrameVel.Cof.Framework.Extensions
{
    public static class DirectoryInfoExtensions
    {
        /// <summary>
        /// Deletes the files and subfolders of the folder; the folder itself stays.
        /// </summary>
        public static void Clear(this DirectoryInfo directoryInfo)
        {
            foreach (FileInfo file in directoryInfo.GetFiles())
            {
                file.Delete();
            }

            foreach (DirectoryInfo directory in directoryInfo.GetDirectories())
            {
                directory.Delete(true);
            }
        }
    }
}
