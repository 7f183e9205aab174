using System;

using Java.runtime;

using IKVM.Internal;

namespace java.util.zip
{

    /// <summary>
    /// This class is used to read entries from a zip file.
    /// 
    /// <p>Unless otherwise noted, passing a null argument to a constructor
    /// or method in this class will cause a {@link NullPointerException} to be
    /// thrown.
    /// </summary>
    public class ZipFile : java.lang.Object 
    {
        /// <summary>
        /// Construction succeeds without touching the file system. Every operation below throws
        /// MethodNotImplementedException.
        /// </summary>
        public ZipFile()
        {
        }

        public ZipFile(System.String filename)
        {

        }

        public ZipFile(java.io.File file) : this(file.getPath())
        {
        }

        public void close()
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.zip.ZipFile", "close");
        }

        public ZipEntry getEntry(string name)
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.zip.ZipFile", "getEntry(string)");
        }

        public java.io.InputStream getInputStream(ZipEntry entry)
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.zip.ZipFile", "getInputStream(ZipEntry)");
        }

        public java.util.Enumeration entries()
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.zip.ZipFile", "entries");
        }
    }
}
