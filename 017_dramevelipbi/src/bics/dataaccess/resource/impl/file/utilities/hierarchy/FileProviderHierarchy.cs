/*
 * Holds a hierarchy read from a file for one characteristic: a name, an ordered list of levels and
 * a list of node types. The constructor only creates empty lists, and nothing in this class adds
 * to them; a subclass's buildStructure receives the CSV hierarchical records. getRootNodes then
 * reads the nodes of the first level. getNodeType looks up a node type by name, and
 * clearMemberCache passes the cache reset down to every node type and every level.
 */
using ikvm.@internal;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.@file.utilities.hierarchy
{
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IRelationalHierarchy" })]
    public abstract class FileProviderHierarchy : java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IRelationalHierarchy, dramevel.ip.bi.@base.application.@base.IObject
    {
        // Backing field for the characteristic property; the property's setter is internal, so
        // only code in this assembly can replace it.
        internal dramevel.ip.bi.bics.dataaccess.resource.impl.@file.utilities.FileProviderCharacteristic characteristicValue;

        [Modifiers(Modifiers.Final | Modifiers.Protected)]
        private string name;

        // Index 0 is treated as the top level, because getRootNodes returns its nodes.
        [Modifiers(Modifiers.Final | Modifiers.Protected)]
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/file/utilities/hierarchy/FileProviderLevel;>;")]
        private java.util.List levels;

        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/file/utilities/hierarchy/FileProviderNodeType;>;")]
        [Modifiers(Modifiers.Final | Modifiers.Protected)]
        private java.util.List nodeTypes;

        // The only abstract member: a subclass turns the CSV records into this hierarchy's
        // content. getLevels and getNodeTypes return the live lists rather than copies.
        public abstract void buildStructure(dramevel.ip.bi.bics.dataaccess.resource.impl.@file.csv.CSVHierarchicalRecords csvhr);

        protected internal dramevel.ip.bi.bics.dataaccess.resource.impl.@file.utilities.FileProviderCharacteristic characteristic
        {
            [HideFromJava]
            get
            {
                return this.characteristicValue;
            }
            internal set
            {
                this.characteristicValue = value;
            }
        }

        // Starts with empty levels and node types, so getRootNodes cannot succeed until at least
        // one level has been added.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 176, 104, 103, 103, 107, 107 })]
        protected internal FileProviderHierarchy(dramevel.ip.bi.bics.dataaccess.resource.impl.@file.utilities.FileProviderCharacteristic characteristic, string name)
        {
            this.characteristicValue = characteristic;
            this.name = name;
            this.levels = (java.util.List)new java.util.ArrayList();
            this.nodeTypes = (java.util.List)new java.util.ArrayList();
        }

        public virtual string getName()
        {
            return this.name;
        }

        public virtual bool hasAlternativeName()
        {
            return false;
        }

        public virtual string getAlternativeName()
        {
            return (string)null;
        }

        // The name doubles as the display text; the class has no separate text field.
        public virtual string getText()
        {
            return this.name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(63)]
        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/memberaccess/IRelationalMember;>;")]
        public virtual java.util.List getRootNodes()
        {
            // levels.get(0) on an empty list throws IndexOutOfBoundsException, so this needs at
            // least one level; the first level's node list is returned as the root nodes.
            return (java.util.List)((dramevel.ip.bi.bics.dataaccess.resource.impl.@file.utilities.hierarchy.FileProviderLevel)(object)this.levels.get(0)).getNodes();
        }

        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/file/utilities/hierarchy/FileProviderLevel;>;")]
        public virtual java.util.List getLevels()
        {
            return this.levels;
        }

        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/file/utilities/hierarchy/FileProviderNodeType;>;")]
        public virtual java.util.List getNodeTypes()
        {
            return this.nodeTypes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 27, 125, 113, 2, 232, 69 })]
        internal virtual dramevel.ip.bi.bics.dataaccess.resource.impl.@file.utilities.hierarchy.FileProviderNodeType getNodeType(string name)
        {
            // Linear search in list order: the first node type whose name equals the argument is
            // returned, and null is returned when none matches. With duplicate names, only the
            // first can be found.
            java.util.Iterator iterator = this.nodeTypes.iterator();
            while (iterator.hasNext())
            {
                dramevel.ip.bi.bics.dataaccess.resource.impl.@file.utilities.hierarchy.FileProviderNodeType fileProviderNodeType = (dramevel.ip.bi.bics.dataaccess.resource.impl.@file.utilities.hierarchy.FileProviderNodeType)(object)iterator.next();
                if (java.lang.String.instancehelper_equals(fileProviderNodeType.getName(), (object)name))
                    return fileProviderNodeType;
            }
            return (dramevel.ip.bi.bics.dataaccess.resource.impl.@file.utilities.hierarchy.FileProviderNodeType)null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 39, 125, 38, 168, 125, 38, 168 })]
        public virtual void clearMemberCache()
        {
            // Node types are cleared first, then every level; each keeps its own member cache, so
            // both lists must be walked.
            java.util.Iterator iterator1 = this.nodeTypes.iterator();
            while (iterator1.hasNext())
            {
                ((dramevel.ip.bi.bics.dataaccess.resource.impl.@file.utilities.hierarchy.FileProviderNodeType)(object)iterator1.next()).clearMemberCache();
            }
            java.util.Iterator iterator2 = this.levels.iterator();
            while (iterator2.hasNext())
            {
                ((dramevel.ip.bi.bics.dataaccess.resource.impl.@file.utilities.hierarchy.FileProviderLevel)(object)iterator2.next()).clearMemberCache();
            }
        }
    }
}
