/*
 * Reads files and folders from the local file system, and resources from the class loader, behind
 * the FileReaderService interface. The mime methods build one slash-separated path from the
 * instance's privatePath, an application name and a relative mime path, using the two
 * getCompleteString overloads. They then pass that path to the plain file and folder methods.
 * existsMime, getMimeContent, existsMimeFolder, getMimeFolderNames and getReader throw
 * UnsupportedOperationException while privatePath is null. The static init overloads register a
 * shared instance, and getPrivatePath derives a "WebContent" directory from where this class was
 * loaded.
 */
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.service.impl;
using dramevel.ip.bi.util;
using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.@base.service.resource.impl
{
  public class DefaultFileReaderService : FileReaderService {
    /// <summary>
    /// Factory handed to grantInstance by the parameterless init; the static constructor assigns it
    /// before any static method can run.
    /// </summary>
    private static ServiceSingleton.Factory FILE_READER_SERVICE;

    /// <summary>
    /// Root directory placed in front of every mime path; null marks the mime methods as
    /// unsupported on this instance.
    /// </summary>
    protected internal string privatePath = null;

    protected internal DefaultFileReaderService() {
      privatePath = null;
    }

    protected internal DefaultFileReaderService(string privatePath) {
      this.privatePath = privatePath;
    }

    /// <summary>
    /// Joins the canonicalized root, a slash and the two-argument result, e.g. "base", "app",
    /// "css/a.css" gives "base/app/css/a.css" when canonicalizing leaves them as they are. A null
    /// or empty canonical root is skipped, so the result stays relative.
    /// </summary>
    protected internal virtual string getCompleteString(string root, string applicationName, string mimeFile) {
      string canonRoot = FileUtils.canonicalizeFileName(root);

      BiStringBuilder result = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(DefaultFileReaderService).TypeHandle), 6);
      if (canonRoot != null && canonRoot.Length > 0) {
        result.append(canonRoot);
        result.append("/");
      }
      result.append(getCompleteString(applicationName, mimeFile));

      // resolveAndRelease is called exactly once for the builder taken from the factory.
      string resultAsString = result.resolveAndRelease();
      return resultAsString;
    }

    public override bool existsFile(string fullPathAndFileName) {
      File file = new File(fullPathAndFileName);
      bool isFile = (file.isFile());
      return isFile;
    }

    public override bool existsFolder(string fullPath) {
      File file = new File(fullPath);
      bool isFolder = (file.isDirectory());
      return isFolder;
    }

    /// <summary>
    /// Returns null when the path is not a directory; otherwise returns only the names of regular
    /// files, sorted, without subdirectories, and an empty array for an empty folder.
    /// </summary>
    public override string[] getFileNames(string fullPath) {
      File folder = new File(fullPath);
      if (!folder.isDirectory()) {
        return null;
      }

      ArrayList lst = new ArrayList();
      File[] subFiles = folder.listFiles();
      foreach (File subFile in subFiles) {
        if (subFile.isFile()) {
          string fname = subFile.getName();
          lst.add(fname);
        }
      }

      Collections.sort(lst);
      string[] res = new string[lst.size()];
      res = (string[]) lst.toArray(res);
      return res;
    }

    /// <summary>
    /// The application segment and its slash are added only when non-empty, so app "" with "a.css"
    /// gives just "a.css"; the canonicalized mime name is always appended.
    /// </summary>
    protected internal virtual string getCompleteString(string applicationName, string mimeFile) {
      string canonFile = FileUtils.canonicalizeFileName(mimeFile);
      string canonApp = FileUtils.canonicalizeFileName(applicationName);

      BiStringBuilder result = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(DefaultFileReaderService).TypeHandle), 6);
      if (canonApp != null && canonApp.Length > 0) {
        result.append(canonApp);
        result.append("/");
      }
      result.append(canonFile);
      string resultAsString = result.resolveAndRelease();
      return resultAsString;
    }

    /// <summary>
    /// Mirrors getFileNames but keeps only subdirectory names, sorted; returns null when the path
    /// is not a directory.
    /// </summary>
    public override string[] getFolderNames(string fullPath) {
      File folder = new File(fullPath);
      if (!folder.isDirectory()) {
        return null;
      }

      ArrayList lst = new ArrayList();
      File[] subFiles = folder.listFiles();
      foreach (File subFile in subFiles) {
        if (subFile.isDirectory()) {
          string fname = subFile.getName();
          lst.add(fname);
        }
      }

      Collections.sort(lst);
      string[] res = new string[lst.size()];
      res = (string[]) lst.toArray(res);
      return res;
    }

    static DefaultFileReaderService() {
      FILE_READER_SERVICE = new DefaultFileReaderFactory();
    }

    /// <summary>
    /// Registers a new instance only if getInstance still reports none, so later calls keep the
    /// first registration.
    /// </summary>
    public static void init(string privatePath) {
      if (FileReaderService.getInstance() == null) {
        FileReaderService.setInstanceIfNotSet(new DefaultFileReaderService(privatePath));
      }
    }

    public static void init() {
      FileReaderService.grantInstance(FILE_READER_SERVICE);
    }

    /// <summary>
    /// Finds this class's own .class resource URL and strips it down to the containing directory,
    /// or for a jar to the jar's directory. It then returns the canonical "WebContent" folder below
    /// it, but only if that is a readable directory; other URL protocols and failures give null.
    /// </summary>
    protected internal static string getPrivatePath() {
      string privatePath = null;
      Class myClass = ikvm.runtime.Util.getClassFromTypeHandle(typeof(DefaultFileReaderService).TypeHandle);
      string classLocation = myClass.getName().Replace('.', '/') + ".class";
      URL rootURL = myClass.getClassLoader().getResource(classLocation);
      string protocol = rootURL.getProtocol();
      if ("jar".Equals(protocol) || "file".Equals(protocol)) {
        try {
          // Decodes percent escapes such as %20; if decoding throws, privatePath stays null and
          // the raw file part is used below.
          privatePath = URLDecoder.decode(rootURL.getFile(), "UTF-8");
        } catch (UnsupportedEncodingException) {
        }
        if (privatePath == null) {
          privatePath = rootURL.getFile();
        }

        // Removes the class location plus one separator character, e.g. "/opt/classes/x/Y.class"
        // with "x/Y.class" becomes "/opt/classes". For "file:/opt/a.jar!/x/Y.class" the result is
        // "file:/opt/a.jar!".
        privatePath = privatePath.Substring(0, privatePath.Length - classLocation.Length - 1);
        if (privatePath.StartsWith("jar:", System.StringComparison.Ordinal)) {
          privatePath = privatePath.Substring(4);
        }

        if (privatePath.StartsWith("file:", System.StringComparison.Ordinal)) {
          privatePath = privatePath.Substring(5);
        }

        if (File.separatorChar != '/') {
          privatePath = privatePath.Replace(File.separatorChar, '/');
        }

        // Drops the slash before a drive letter, so "/C:/dir" becomes "C:/dir", while UNC paths
        // starting with "//" keep both slashes.
        if (privatePath.Contains(":") && privatePath.StartsWith("/", System.StringComparison.Ordinal) && !privatePath.StartsWith("//", System.StringComparison.Ordinal)) {
          privatePath = privatePath.Substring(1);
        }

        // For jars, cuts the jar file name, e.g. "/opt/a.jar!" becomes "/opt"; when the only slash
        // is at position 0 the path becomes empty.
        if ("jar".Equals(protocol)) {
          int pos = privatePath.LastIndexOf('/');
          if (pos > 0) {
            privatePath = privatePath.Substring(0, pos);
          } else {
            privatePath = "";
          }
        }

        string installPath = privatePath + "/" + "WebContent";
        File file = new File(installPath);

        if (file.isDirectory() && file.exists() && file.canRead()) {
          try {
            privatePath = file.getCanonicalPath();
          } catch (IOException) {
            return null;
          }
          return privatePath;
        }
      }
      return null;
    }

    /// <summary>
    /// Returns null when the file cannot be opened as missing. Files longer than int.MaxValue raise
    /// message 0001, and other I/O errors are wrapped as 0002. The file is closed in every case,
    /// and close errors are ignored.
    /// </summary>
    public override byte[] getFileContent(string fullPathAndFileName) {
      RandomAccessFile f = null;
      try {
        f = new RandomAccessFile(fullPathAndFileName, "r");
        if (f.length() > int.MaxValue) {
          throw new BIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(DefaultFileReaderService).TypeHandle), "DefaultFileReaderService_0001", new object[] {fullPathAndFileName, Integer.ToString(int.MaxValue)});
        }
        byte[] data = new byte[(int) f.length()];
        f.read(data);
        return data;
      } catch (FileNotFoundException) {
        return null; // ignore
      } catch (IOException e) {
        throw new BIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(DefaultFileReaderService).TypeHandle), "DefaultFileReaderService_0002", new object[] {fullPathAndFileName}, e);
      } finally {
        if (f != null) {
          try {
            f.close();
          } catch (IOException) {
          }
        }
      }
    }

    /// <summary>
    /// Resolves fileName relative to classForReading via the class loader; returns null when no
    /// such resource exists and wraps read failures with the file and class names.
    /// </summary>
    public override byte[] getFileContent(Class classForReading, string fileName)
    {
      InputStream @is = classForReading.getResourceAsStream(fileName);
      if (@is == null) {
        return null;
      }
      try {
        return StreamUtils.readInputStream(@is);
      } catch (IOException e) {
        throw new BIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(DefaultFileReaderService).TypeHandle), "DefaultFileReaderService_0001", new object[] {fileName, classForReading.getName()}, e);
      }
    }

    /// <summary>
    /// Tests existence by opening the resource stream and closing it at once, ignoring close
    /// errors.
    /// </summary>
    public override bool existsFile(Class classForReading, string fileName)
    {
      InputStream @is = classForReading.getResourceAsStream(fileName);
      if (@is == null) {
        return false;
      }
      try {
        @is.close();
      } catch (IOException) {
      }
      return true;
    }

    public override bool existsMime(string applicationName, string mimeName) {
      if (privatePath == null) {
        throw new UnsupportedOperationException("not implemented");
      }

      return existsFile(getCompleteString(privatePath, applicationName, mimeName));
    }

    /// <summary>
    /// Unlike getFileContent, a missing file here raises BIBaseRuntimeException instead of
    /// returning null; the buffer is sized from available() on the opened stream.
    /// </summary>
    public override byte[] getMimeContent(string applicationName, string mimeName) {
      if (privatePath == null) {
        throw new UnsupportedOperationException("not implemented");
      }
      byte[] mimeContent = null;
      string filenName = getCompleteString(privatePath, applicationName, mimeName);
      FileInputStream @is = null;
      try {
        @is = new FileInputStream(filenName);
      } catch (FileNotFoundException e) {
        throw new BIBaseRuntimeException(e);
      }
      if (@is != null) {
        try {
          mimeContent = new byte[@is.available()];
          while (@is.read(mimeContent) > 0) {}
        } catch (IOException e) {
          throw new BIBaseRuntimeException(e);
        } finally {
          try {
            @is.close();
          } catch (IOException) {
          }
        }
      }
      return mimeContent;
    }

    public override bool existsMimeFolder(string applicationName, string mimePath) {
      if (privatePath == null) {
        throw new UnsupportedOperationException("not implemented");
      }

      return existsFolder(getCompleteString(privatePath, applicationName, mimePath));
    }

    /// <summary>
    /// Delegates to getFileNames, so a path that is not a directory yields null.
    /// </summary>
    public override string[] getMimeFileNames(string applicationName, string mimePath) {
      string path = getCompleteString(privatePath, applicationName, mimePath);
      string[] st = getFileNames(path);
      return st;
    }

    public override string[] getMimeFolderNames(string applicationName, string mimePath) {
      if (privatePath == null) {
        throw new UnsupportedOperationException("not implemented");
      }
      string path = getCompleteString(privatePath, applicationName, mimePath);
      string[] st = getFolderNames(path);
      return st;
    }

    /// <summary>
    /// Both root-path getters return an empty string.
    /// </summary>
    public override string getMimeRootPath() {
      return "";
    }

    public override string getUrMimeRootPath() {
      return "";
    }

    /// <summary>
    /// Opens the mime file as a character reader using the platform's default charset; the caller
    /// owns the returned reader and must close it, and a missing file raises
    /// BIBaseRuntimeException.
    /// </summary>
    public override Reader getReader(string applicationName, string mimePath) {
      if (privatePath == null) {
        throw new UnsupportedOperationException("not implemented");
      }

      string completeFileName = getCompleteString(privatePath, applicationName, mimePath);
      FileInputStream fis = null;
      try {
        fis = new FileInputStream(completeFileName);
      } catch (FileNotFoundException e) {
        throw new BIBaseRuntimeException(e);
      }
      return new InputStreamReader(fis);
    }
  }
}
