/*
 * Creates InfoProvider tree nodes for CSV files on file-based connections. createOsProviderNode
 * first checks that the gateway's connection is an IFileConnection and that the native object is a
 * File. It then passes the gateway, cast to FileSystemObjectServices, to createProviderNode. That
 * method applies the shared static FILTER and rejects names containing "_metadata" or
 * "_hierarchy". Files that pass become leaf FileNodeFile nodes of type INFOPROVIDER. Every
 * rejected input yields null rather than an exception.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java.io;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.service.connection.@file;
using dramevel.ip.bi.bics.dataaccess.resource.impl.@file.objectservices;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.bics.objectservices.provider;
using dramevel.ip.bi.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.@file.types
{
    [Implements(new string[] { "dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeFactory" })]
    public class CsvInfoProviderFileNodeFactory : Object, IOsProviderNodeFactory
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void hga()
        {
        }

        private const string CSV_SUFFIX = ".csv";

        private const string METADATA_SUFFIX = "_metadata";

        private const string HIERARCHY_SUFFIX = "_hierarchy";

        // Built once by the static constructor and shared by all instances.
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static FilenameFilter FILTER;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            159, 186, 98, 103, 127, 75, 148 })]
        private IOsProviderNode createProviderNode(FileSystemObjectServices fsObjectServices, File file, IOsProviderNode parentNode)
        {
            // Stays null unless every check below passes, which gives the caller null for skipped
            // files.
            FileNodeFile fileNodeFile = null;
            string name = file.getName();
            // The filter receives the parent directory and the file name, as FilenameFilter
            // expects.
            if (FILTER.accept(file.getParentFile(), name))
            {
                // Lowercasing with Locale.ENGLISH makes the match ignore case without depending on
                // the machine's locale. "Sales_Metadata.csv" becomes "sales_metadata.csv", which
                // contains "_metadata" and is skipped.
                string lowerName = String.instancehelper_toLowerCase(name, Locale.ENGLISH);
                string suffix = METADATA_SUFFIX;
                CharSequence charSequence = default(CharSequence);
                charSequence.__ref = suffix;
                // This is a substring check, not a suffix check, so "a_metadata_b.csv" is excluded
                // as well.
                if (!String.instancehelper_contains(lowerName, charSequence))
                {
                    string lowerName2 = String.instancehelper_toLowerCase(name, Locale.ENGLISH);
                    suffix = HIERARCHY_SUFFIX;
                    charSequence.__ref = suffix;
                    if (!String.instancehelper_contains(lowerName2, charSequence))
                    {
                        // parentNode must be a FileNodeBase or the cast throws. The false argument
                        // is passed unchanged to FileNodeFile.
                        fileNodeFile = new FileNodeFile(fsObjectServices, (FileNodeBase)parentNode, OsNodeTypeLeaf.INFOPROVIDER, name, false);
                    }
                }
            }
            return fileNodeFile;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(59)]
        public virtual OsNodeTypeLeaf getSupportedNodeType()
        {
            return OsNodeTypeLeaf.INFOPROVIDER;
        }

        [LineNumberTable((ushort)29)]
        static CsvInfoProviderFileNodeFactory()
        {
            // The filter is derived from the ".csv" suffix constant.
            FILTER = FileUtils.getFileNameFilter(CSV_SUFFIX);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)21)]
        public CsvInfoProviderFileNodeFactory()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 175, 108, 98, 107, 107, 180 })]
        public virtual IOsProviderNode createOsProviderNode(IOsProviderGateway providerGateway, object nativeNodeObject, IOsProviderNode parentNode)
        {
            // The connection type is checked before any cast. Non-file connections and non-File
            // objects return null.
            object connection = providerGateway.getSystemDescription().getConnection();
            IOsProviderNode osProviderNode = null;
            if (connection is IFileConnection && nativeNodeObject is File)
            {
                // The gateway is assumed to be FileSystemObjectServices whenever the connection is
                // a file connection. Otherwise this cast throws.
                osProviderNode = createProviderNode((FileSystemObjectServices)providerGateway, (File)nativeNodeObject, parentNode);
            }
            return osProviderNode;
        }

        // The connection type string this factory declares support for.
        public virtual string getSupportedConnectionType()
        {
            return "FILE";
        }

        // Returns the same INFOPROVIDER value typed as the OsNodeType that the interface signature
        // declares.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [NameSig("getSupportedNodeType", "()Ldramevel.ip.bi.bics.objectservices.generic.OsNodeType;")]
        [Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
        [LineNumberTable(1)]
        public virtual OsNodeType __n03d0e6d378d2baedcec4e23e()
        {
            return getSupportedNodeType();
        }

        // The interface call goes through the bridge method above to getSupportedNodeType.
        [HideFromJava]
        OsNodeType IOsProviderNodeFactory.getSupportedNodeType()
        {
            return __n03d0e6d378d2baedcec4e23e();
        }
    }
}
