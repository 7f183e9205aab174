/*
 * Wraps a path string and answers questions about it through System.IO, using Path to split the
 * name and File and Directory for existence, size, deletion, times and listings. The path is fixed
 * at construction and never null. Equality, hashing and ordering all compare that string exactly,
 * with no normalization. Several queries answer false, 0 or null rather than throwing when nothing
 * exists at the path.
 */
using System.IO;

namespace java.io
{
    /// <summary>
    /// A path name of a file or directory.
    /// </summary>
    [System.Serializable]
    public class File : java.lang.Object, Serializable, java.lang.Comparable, System.IComparable
    {
        public static readonly char separatorChar = Path.DirectorySeparatorChar;
        public static readonly string separator = separatorChar.ToString();
        public static readonly char pathSeparatorChar = Path.PathSeparator;
        public static readonly string pathSeparator = pathSeparatorChar.ToString();

        private readonly string path;

        public File(string pathname)
        {
            // A null path name throws NullPointerException, so path is never null afterwards.
            path = pathname ?? throw new java.lang.NullPointerException();
        }

        /// <summary>
        /// A null parent leaves the child as the whole path; otherwise Path.Combine joins them, and
        /// a rooted child replaces the parent.
        /// </summary>
        public File(string parent, string child) : this(parent == null ? child : Path.Combine(parent, child)) { }

        public File(File parent, string child) : this(parent?.path, child) { }

        public string getPath() => path;

        public string getName() => Path.GetFileName(path);

        public string getParent()
        {
            string parent = Path.GetDirectoryName(path);
            // A name with no directory part, such as "a.txt", gives null rather than an empty
            // string.
            return string.IsNullOrEmpty(parent) ? null : parent;
        }

        public string getAbsolutePath() => Path.GetFullPath(path);

        public bool isAbsolute() => Path.IsPathRooted(path);

        public bool exists() => System.IO.File.Exists(path) || Directory.Exists(path);

        public bool isDirectory() => Directory.Exists(path);

        public bool isFile() => System.IO.File.Exists(path);

        /// <summary>
        /// Directories and missing paths report 0.
        /// </summary>
        public long length() => isFile() ? new FileInfo(path).Length : 0L;

        public bool delete()
        {
            try
            {
                // Directory.Delete without the recursive flag fails on a non-empty directory; that
                // failure is caught and reported as false.
                if (isDirectory()) Directory.Delete(path);
                else if (isFile()) System.IO.File.Delete(path);
                else return false;
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        public bool mkdirs()
        {
            // Returns false when anything already exists at the path, even a file; CreateDirectory
            // also creates any missing parent directories.
            if (exists()) return false;
            Directory.CreateDirectory(path);
            return true;
        }

        public File getParentFile()
        {
            string parent = getParent();
            return parent == null ? null : new File(parent);
        }

        public File getAbsoluteFile() => new File(getAbsolutePath());

        public string getCanonicalPath() => Path.GetFullPath(path);

        public bool canRead() => exists();

        /// <summary>
        /// Directories count as writable; a file is writable when its read-only attribute is clear.
        /// </summary>
        public bool canWrite() => isDirectory() || (isFile() && (new FileInfo(path).Attributes & FileAttributes.ReadOnly) == 0);

        public bool setReadOnly()
        {
            if (!isFile()) return false;
            FileInfo info = new FileInfo(path);
            // Setting Attributes on the FileInfo writes the attribute to the file at once.
            info.Attributes |= FileAttributes.ReadOnly;
            return true;
        }

        /// <summary>Milliseconds since the epoch of the last change, 0 when the file is missing.</summary>
        public long lastModified() => exists() ? (long)(System.IO.File.GetLastWriteTimeUtc(path) - new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc)).TotalMilliseconds : 0L;

        public bool setLastModified(long time)
        {
            if (time < 0) throw new java.lang.IllegalArgumentException("Negative time");
            if (!exists()) return false;
            // Milliseconds are counted from the same epoch that lastModified uses; 86400000 gives
            // one day after it.
            System.DateTime when = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc).AddMilliseconds(time);
            if (isDirectory()) Directory.SetLastWriteTimeUtc(path, when);
            else System.IO.File.SetLastWriteTimeUtc(path, when);
            return true;
        }

        /// <summary>Creates the file when none stands there; false when it already exists.</summary>
        public bool createNewFile()
        {
            try
            {
                // FileMode.CreateNew fails when something already exists at the path, so the
                // existence check and the creation happen in one step.
                using (new FileStream(path, FileMode.CreateNew)) { }
                return true;
            }
            catch (System.IO.IOException) when (exists())
            {
                // An IOException while the path exists means it was already there, which is
                // reported as false.
                return false;
            }
            catch (System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException)
            {
                // Other I/O and access failures become the Java IOException, carrying the same
                // message.
                throw new IOException(e.Message);
            }
        }

        /// <summary>The names in the directory, or null when this is no directory.</summary>
        public string[] list() => isDirectory() ? System.Array.ConvertAll(Directory.GetFileSystemEntries(path), Path.GetFileName) : null;

        /// <summary>
        /// Each entry is built from this file and the bare name, so its path is this path joined
        /// with that name.
        /// </summary>
        public File[] listFiles() => isDirectory() ? System.Array.ConvertAll(list(), name => new File(this, name)) : null;

        /// <summary>
        /// Ordinal comparison of the path strings; a non-File argument makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public int compareTo(object o) => string.CompareOrdinal(path, ((File)o).path);

        public int CompareTo(object o) => compareTo(o);

        public override bool Equals(object obj) => obj is File f && f.path == path;

        /// <summary>
        /// Consistent with Equals, because both use only path.
        /// </summary>
        public override int GetHashCode() => path.GetHashCode() ^ 1234321;

        public override string ToString() => path;
    }
}
