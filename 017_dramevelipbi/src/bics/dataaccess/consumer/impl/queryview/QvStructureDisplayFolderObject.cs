/*
 * Wraps a provider-side display folder node as a consumer-side folder of a query view structure,
 * forming a tree that mirrors the provider's folder hierarchy. Names, texts and node flags are
 * read straight from the wrapped provider object on each call. Child wrappers are built lazily on
 * the first getChildren call, and each points back to this folder as its parent and shares the
 * same structure. The folder's object is not the provider member itself but the consumer member
 * that the structure returns for the provider member's name.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;
using dramevel.ip.bi.bics.dataaccess.consumer.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using java;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.base.IDisplayFolderObject" })]
    [Signature("Ljava/lang/Object;Lcom/sap/ip/bi/bics/dataaccess/consumer/base/IDisplayFolderObject<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvStructureMember;>;")]
    public class QvStructureDisplayFolderObject : Object, IDisplayFolderObject, IObject
    {
        // The provider node that every read-through accessor delegates to; it is set once in the
        // constructor.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/IProviderDisplayFolderObject<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvStructureMember;>;")]
        private IProviderDisplayFolderObject providerDisplayFolderObject;

        // Shared by the whole folder tree: it resolves member names in getObject and supplies the
        // session anchor for child lists.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private IQvStructure structure;

        // Null for a folder built without a parent; otherwise it is the folder whose setup created
        // this one.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private QvStructureDisplayFolderObject parentDisplayFolder;

        // Stays null until getChildren has run setup with a non-null provider list, so null
        // doubles as the 'not yet built' marker.
        [Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/base/IDisplayFolderObject<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvStructureMember;>;>;")]
        private IModifiableListBase children;

        // Builds one consumer wrapper per provider child, in provider order, and stores them in
        // children. A null list leaves children untouched, so a folder whose provider returns null
        // keeps returning null and repeats this check on every getChildren call.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/IProviderDisplayFolderObject<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvStructureMember;>;>;)V")]
        [LineNumberTable(new byte[] { 13, 134, 252, 70, 103, 109, 110, 237, 61, 237, 70 })]
        private void setup(List providerChildren)
        {
            if (providerChildren != null)
            {
                // The list is sized to the provider count up front and bound to the structure's
                // session anchor.
                children = ModifiableList.createModifiableList(structure.getSessionAnchor(), providerChildren.size());
                for (int i = 0; i < providerChildren.size(); i++)
                {
                    IProviderDisplayFolderObject displayFolder = (IProviderDisplayFolderObject)providerChildren
                        .get(i);
                    // Children are not expanded here; each deeper level is only built when that
                    // child's own getChildren is called.
                    QvStructureDisplayFolderObject subDisplayFolder = new QvStructureDisplayFolderObject(displayFolder, structure, this);
                    ((IModifiableList)children).add(subDisplayFolder);
                }
            }
        }

        // Only stores the references and makes no provider call, so building a folder does not
        // touch its subtree.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/IProviderDisplayFolderObject<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvStructureMember;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvStructure;Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/QvStructureDisplayFolderObject;)V")]
        [LineNumberTable(new byte[] { 159, 166, 104, 103, 103, 103 })]
        public QvStructureDisplayFolderObject([Signature("Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/IProviderDisplayFolderObject<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvStructureMember;>;")]
            IProviderDisplayFolderObject providerDisplayFolderObject, IQvStructure structure, QvStructureDisplayFolderObject parentDisplayFolder)
        {
            this.providerDisplayFolderObject = providerDisplayFolderObject;
            this.structure = structure;
            this.parentDisplayFolder = parentDisplayFolder;
        }

        // Returns null when the provider node carries no member, as for a pure folder node.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 41, 112, 159, 4 })]
        public virtual IQvStructureMember getObject()
        {
            if (providerDisplayFolderObject.hasObject())
            {
                // The provider member is matched to the consumer structure by name alone, so the
                // result is whatever the structure returns for that name.
                return structure.getMember(((IProviderQvStructureMember)providerDisplayFolderObject.getObject()).getName());
            }
            else
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(32)]
        public virtual string getName()
        {
            return providerDisplayFolderObject.getName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(37)]
        public virtual bool hasAlternativeName()
        {
            return providerDisplayFolderObject.hasAlternativeName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(42)]
        public virtual string getAlternativeName()
        {
            return providerDisplayFolderObject.getAlternativeName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(47)]
        public virtual string getText()
        {
            return providerDisplayFolderObject.getText();
        }

        // Example: a folder whose provider node has three children gets a three-element list on
        // the first call, and later calls return that same list without asking the provider again.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/base/IDisplayFolderObject<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvStructureMember;>;>;")]
        [LineNumberTable(new byte[] { 2, 107, 145 })]
        public virtual IUnmodifiableList getChildren()
        {
            if (children == null)
            {
                setup(providerDisplayFolderObject.getChildren());
            }

            return children;
        }

        // Returns the stored parent, so walking upward ends at the folder constructed with a null
        // parent.
        [Signature("()Lcom/sap/ip/bi/bics/dataaccess/consumer/base/IDisplayFolderObject<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvStructureMember;>;")]
        public virtual IDisplayFolderObject getParentFolder()
        {
            return parentDisplayFolder;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(86)]
        public virtual bool isNode()
        {
            return providerDisplayFolderObject.isNode();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(99)]
        public virtual bool hasObject()
        {
            return providerDisplayFolderObject.hasObject();
        }

        // Untyped counterpart of getObject for callers that only see Object; it returns the same
        // structure member.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [NameSig("getObject", "()Ljava.lang.Object;")]
        [Modifiers(Modifiers.Public | Modifiers.Volatile | Modifiers.Bridge | Modifiers.Synthetic)]
        public virtual object __n8b09522d6b88a9565bb8f907()
        {
            return getObject();
        }

        // Routes the interface's Object-typed getObject through the method above, so both paths
        // share one lookup.
        [HideFromJava]
        object IDisplayFolderObject.getObject()
        {
            return __n8b09522d6b88a9565bb8f907();
        }
    }
}
