/*
 * Wraps file and directory operations behind one shared instance, which is created on the first
 * read of Instance. Writing makes sure the directory exists and then replaces any existing file,
 * even a read-only one. Reading returns the whole text, or null for a missing file. Deleting by
 * pattern clears read-only flags, then logs and rethrows any failure.
 */
using System;

using System.IO;

using dramevel.ip.bi.pioneer.common.Logging;

namespace dramevel.ip.bi.pioneer.common.utils
{
  public class CoIoAccessUtil
  {
    private static CoIoAccessUtil mIoAccessUtil;

    public static CoIoAccessUtil Instance
    {
      get
      {
        if (mIoAccessUtil == null)
        {
          mIoAccessUtil = new CoIoAccessUtil();
        }

        return mIoAccessUtil;
      }
    }

    public void WriteStringToFile(String fullfn, String iString)
    {
      string dname = Path.GetDirectoryName(fullfn);
      if (! Directory.Exists(dname))
      {
        Directory.CreateDirectory(dname);
      }

      FileInfo finfo = new FileInfo(fullfn);
      FileStream fs = null;
      try
      {
        if (finfo.Exists)
        {
          finfo.IsReadOnly = false;
          finfo.Delete();
        }

        // Create makes a new empty file, and the StreamWriter writes UTF-8 and closes fs when it
        // is disposed.
        fs = finfo.Create();
        using (var sw = new System.IO.StreamWriter(fs))
        {
          sw.Write(iString);
        }
      }
      finally
      {
        if (fs != null)
        {
          fs.Close();
          fs.Dispose();
        }
      }
    }

    public string FileToString(string iReferenceFilePath)
    {
      if (!File.Exists(iReferenceFilePath))
      {
        // A missing file gives null rather than an empty string, so callers must check for null.
        return null;
      }

      string resultString;
      using (var fs = new FileStream(iReferenceFilePath, FileMode.Open, FileAccess.Read))
      {
        using (var reader = new StreamReader(fs))
        {
          resultString = reader.ReadToEnd();
        }
      }

      return resultString;
    }

    /// <summary>
    /// Creates the path.
    /// </summary>
    /// <param name="iFullPath">Full Directory Name including Path information</param>
    /// <returns>DirectoryInfo</returns>
    public DirectoryInfo CreatePathFull(string iFullPath)
    {
      // Creates every missing directory on the path and simply returns the directory if it already
      // exists.
      return Directory.CreateDirectory(iFullPath);
    }

    /// <summary>
    ///  Deletes specific files from a directory.
    /// </summary>
    /// <param name="iDirectoryName">Complete directory path.</param>
    /// <param name="iSearchPattern">The search pattern.</param>
    public void DeleteSpecificFilesFromDirectory(string iDirectoryName, string iSearchPattern)
    {
      if (Directory.Exists(iDirectoryName))
      {
        DirectoryInfo directoryInfo = new DirectoryInfo(iDirectoryName);
        try
        {
          // Only files directly inside the directory are matched, and subdirectories are left
          // alone; a missing directory is skipped without error.
          foreach (FileInfo file in directoryInfo.GetFiles(iSearchPattern, SearchOption.TopDirectoryOnly))
          {
            file.IsReadOnly = false;
            file.Delete();
          }
        }
        catch (Exception e)
        {
          CoLogger.Write(e, CoLogger.Severity.Error);
          // Files deleted before the failure stay deleted, and the original exception propagates
          // after logging.
          throw;
        }
      }
    }
  }
}
