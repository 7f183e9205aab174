/*
 * Defines metadata elements that belong to a group at a position, and commands built on them. A
 * MetadataGroupBoundedElement either holds its own group and position or wraps an origin element
 * and forwards getPosition and getGroup to it. MetadataCommand adds an array of parameter
 * children. Each new command is registered by name in one static map shared by all commands and
 * exposed through getAllAsMap.
 */
using System.Collections.Concurrent;
using System.Dynamic;

using IKVM.Attributes;

using java;
using java.util;
using java.lang;
using java.io;

using dramevel.ip.bi.metadata;
using dramevel.ip.bi.web.metadata;
using dramevel.ip.bi.web.metadata.impl;
using dramevel.ip.bi.web.metadata.v070;

namespace dramevel.ip.bi.web.metadata.impl
{
    public class MetadataGroupBoundedElement : MetadataCaption, IMetadataGroupBoundedElement, IMdName
    {
        [LineNumberTable(new byte[]
        {
            159, 174, 233, 53, 231, 69, 231, 72, 103
        })]
        protected internal MetadataGroupBoundedElement(IMetadataGroupBoundedElement origin) : base((IMdName)origin)
        {
            // With an origin set, the getters read from the origin. setPosition still writes
            // m_position, but that value is not returned while an origin exists.
            this.m_position = 0;
            this.m_group = null;
            this.m_origin = origin;
        }

        [LineNumberTable(new byte[]
        {
            159, 187, 237, 40, 231, 69, 231, 85, 104
        })]
        public MetadataGroupBoundedElement(string name, Class localizationClass, string localizationName, string localizationDescriptionName, IMetadataGroup group) : base(name, localizationClass, localizationName, localizationDescriptionName)
        {
            this.m_position = 0;
            this.m_group = null;
            // With no origin, getGroup returns this group and getPosition returns whatever
            // setPosition stored, 0 by default.
            this.m_group = group;
        }

        [LineNumberTable(new byte[]
        {
            7, 107, 142
        })]
        public int getPosition()
        {
            bool hasOrigin = this.m_origin != null;
            int position;
            if (hasOrigin)
            {
                position = this.m_origin.getPosition();
            }
            else
            {
                position = this.m_position;
            }
            return position;
        }

        public virtual void setPosition(int position)
        {
            this.m_position = position;
        }

        [LineNumberTable(new byte[]
        {
            21, 107, 142
        })]
        public IMetadataGroup getGroup()
        {
            bool hasOrigin = this.m_origin != null;
            IMetadataGroup group;
            if (hasOrigin)
            {
                group = this.m_origin.getGroup();
            }
            else
            {
                group = this.m_group;
            }
            return group;
        }

        private int m_position;

        private IMetadataGroup m_group;

        private IMetadataGroupBoundedElement m_origin;
    }

    public class MetadataCommand : MetadataGroupBoundedElement, IMetadataCommand, IMdName, IMetadataGroupBoundedElement
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
        public static void epv()
        {
        }

        [LineNumberTable(21)]
        static MetadataCommand()
        {
            // The static constructor creates the registry once for the type, before any command is
            // constructed.
            MetadataCommand.s_allMetadata = new HashMap();
        }

        [LineNumberTable(new byte[]
        {
            159, 181, 143, 136, 109
        })]
        public MetadataCommand(string name, Class localizationClass, string localizationName, string localizationDescriptionName, IMetadataGroup group, IMetadataItemParameter[] children) : base(name, localizationClass, localizationName, localizationDescriptionName, group)
        {
            this.m_children = children;
            // Each construction registers the new instance by name; a later command with the same
            // name replaces the earlier entry, as HashMap.put does.
            MetadataCommand.s_allMetadata.put(name, this);
        }

        /// <summary>
        /// Returns the registry map itself, so changes made by callers alter the shared registry.
        /// </summary>
        public static Map getAllAsMap()
        {
            return MetadataCommand.s_allMetadata;
        }

        [LineNumberTable(62)]
        public virtual IMetadataItemParameter[] getChildren()
        {
            // Returns a shallow copy of the array, so callers cannot replace or reorder the stored
            // children, though the parameter objects themselves are shared.
            return (IMetadataItemParameter[])this.m_children.Clone();
        }


        private static HashMap s_allMetadata;

        private IMetadataItemParameter[] m_children;
    }
}
