/*
 * Represents a folder node in the file-system object services tree. It passes all of its
 * construction arguments to FileNodeBase and overrides two accessors that return the base results
 * unchanged.
 */
using java;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.@file.objectservices
{
    public class FileNodeFolder : FileNodeBase
    {
        /// <summary>
        /// The base call passes name before isFolder, which is the reverse of this constructor's
        /// parameter order.
        /// </summary>
        public FileNodeFolder(global::dramevel.ip.bi.bics.dataaccess.resource.impl.@file.objectservices.FileSystemObjectServices providerGateway, FileNodeBase parentNode, global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType nodeType, bool isFolder, string name)
        	: base(providerGateway, parentNode, nodeType, name, isFolder)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable((ushort)1)]
        public override bool isFolder()
        {
            // Returns whatever FileNodeBase reports. The isFolder constructor argument is handed
            // to the base and is not stored here.
            return base.isFolder();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [LineNumberTable((ushort)1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override String getTechnicalName()
        {
            return base.getTechnicalName();
        }

    }
}
