/*
 * Turns a java.io.File reached through a file-system provider gateway into a folder node.
 * createOsProviderNode first checks that the gateway's system connection is a file connection and
 * that the native object is a File. It then hands off to createProviderNode, which keeps the File
 * only if the shared static filter finds a directory, and builds a FileNodeFolder named after it.
 * Any other input yields null rather than an exception. The factory reports the FOLDER node type
 * and the "FILE" connection type, so callers can match it to file-based providers.
 */
using System;
using dramevel.ip.bi.@base.application.service.connection.@file;
using dramevel.ip.bi.bics.dataaccess.resource.impl.@file.objectservices;
using dramevel.ip.bi.bics.dataaccess.resource.impl.@file.types;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.bics.objectservices.provider;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java;
using java.io;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.file.types
{
    [Implements(new String[]{"dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeFactory"})]
    public class FolderNodeFactory : java.lang.Object, IOsProviderNodeFactory
    {
        internal static OsNodeTypeLeaf folderNodeType = OsNodeTypeLeaf.FOLDER;

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static FileFilter FILTER;

        [LineNumberTable(new byte[]{ 159, 166, 138 })]
        static FolderNodeFactory()
        {
            // A single stateless filter is created once for the type and reused by every call.
            FILTER = (FileFilter) new FolderNodeFactory.InternalFileFilter();
        }

        public static OsNodeTypeLeaf FOLDER
        {
            [HideFromJava]
            get
            {
                return folderNodeType;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {159, 172, 108, 98, 107, 107, 180})]
        public virtual IOsProviderNode createOsProviderNode(IOsProviderGateway providerGateway, Object nativeNodeObject, IOsProviderNode parentNode)
        {
            // The gateway's connection decides whether this factory applies; a connection that is
            // not a file connection leads to a null result.
            Object systemConnection = providerGateway.getSystemDescription().getConnection();
            IOsProviderNode osProviderNode = (IOsProviderNode) null;
            if (systemConnection is IFileConnection && nativeNodeObject is java.io.File)
            {
                // The gateway is cast to FileSystemObjectServices, so a file connection behind any
                // other gateway type throws an InvalidCastException here.
                osProviderNode = this.createProviderNode((FileSystemObjectServices) providerGateway, (java.io.File) nativeNodeObject, parentNode);
            }
            return osProviderNode;
        }

        public virtual OsNodeTypeLeaf getSupportedNodeType()
        {
            return FOLDER;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{ 159, 183, 98, 112, 153 })]
        private IOsProviderNode createProviderNode(FileSystemObjectServices osGateway, java.io.File nativeFileObject, IOsProviderNode parentNode)
        {
            FileNodeFolder fileNodeFolder = (FileNodeFolder) null;
            // A plain file fails the directory check and gives null, even when the connection and
            // object types passed the earlier test.
            if (FILTER.accept((File) nativeFileObject))
            {
                // parentNode must be a FileNodeBase or null for this cast. The node's name is the
                // last path element from getName; for example, a File for /data/reports gives
                // reports.
                fileNodeFolder = new FileNodeFolder((FileSystemObjectServices) osGateway, (FileNodeBase) parentNode, (OsNodeTypeLeaf) OsNodeTypeLeaf.FOLDER, false, nativeFileObject.getName());
            }
            return (IOsProviderNode) fileNodeFolder;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [NameSig("getSupportedNodeType", "()Ldramevel.ip.bi.bics.objectservices.generic.OsNodeType;")]
        [LineNumberTable((ushort) 1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual OsNodeType getSupportedNodeTypeBridge()
        {
            return this.getSupportedNodeType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort) 19)]
        public FolderNodeFactory()
        {
        }

        public virtual string getSupportedConnectionType()
        {
            return "FILE";
        }

        [HideFromJava]
        OsNodeType IOsProviderNodeFactory.getSupportedNodeType()
        {
            return this.getSupportedNodeTypeBridge();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void ensureInitialized()
        {
        }

        [SourceFile("FolderNodeFactory.java")]
        [InnerClass((string) null, Modifiers.Private | Modifiers.Static)]
        [Implements(new String[]{"java.io.FileFilter"})]
        internal sealed class InternalFileFilter : java.lang.Object, FileFilter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(new byte[]{ 41, 134 })]
            internal InternalFileFilter()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable((ushort) 97)]
            public bool accept(java.io.File file)
            {
                // isDirectory is also false for a path that does not exist, so missing folders get
                // no node.
                return file.isDirectory();
            }
        }
    }
}
