using Java.runtime;
using IKVM.Internal;

namespace java.util.zip
{

    /// <summary> This class is used to represent a ZIP file entry.
    /// </summary>
    public class ZipEntry : java.lang.Object
    {

        /// <summary>
        /// Every accessor below throws MethodNotImplementedException, so an instance can only be
        /// created and passed around.
        /// </summary>
        public ZipEntry(string name)
        {
        }

        public virtual bool isDirectory()
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.zip.ZipEntry", "isDirectory", "The method or operation is not implemented.");
        }
		
		/// <summary> Returns the uncompressed size of the entry data.
        /// </summary>
        public long getSize()
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.zip.ZipEntry", "getSize", "The method or operation is not implemented.");
        }

		/// <summary> Returns the name of the entry.</summary>
		public string getName()
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.zip.ZipEntry", "getName", "The method or operation is not implemented.");
        }
		
		// Returns the ZipEntry for the given entry name or
		// null if not found.
		internal ZipEntry getEntry(string name)
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.zip.ZipEntry", "getEntry", "The method or operation is not implemented.");
        }
    }
}
